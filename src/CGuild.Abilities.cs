/*
 * Drives a character-creation and class-change screen. It fills the race and class labels, rolls a
 * new character's stats, age, gold and bonus points, and colours each class label by whether the
 * current stats and alignment allow that class. The checking methods report problems only by
 * raising ErrorSW; InsCDB01PCCheck also leaves the chosen slot and ID in InputCDB01 and InputID.
 * InsNouryokuMae rolls the random values and saves them in PresetPrm and wkSaveBonus, and
 * InsNouryokuFormat later copies them back into the Input* stats and wkNowBonus. ClassSW is filled
 * by InsNouryokuClassSW before InsNouryokuClassGUItext reads it, so those two run in that order.
 */
using UnityEngine;

public partial class CGuild : MonoBehaviour {

//------------------------------------------------------
	private void UDBtoGUItextSect(){							//種族、クラス文字列
		// Race labels take only the even indices 0 to 18 of UDB01Szk.KName, while class labels
		// take indices 0 to 12 in order; InsNouryokuClassGUItext colours these same thirteen class
		// labels by ClassSW index 0 to 12, so the two orderings must match.
		GameObject.Find("GUIText11HMN").guiText.text=UDB.UDB01Szk.KName[0];
		GameObject.Find("GUIText12ELF").guiText.text=UDB.UDB01Szk.KName[2];
		GameObject.Find("GUIText13HEL").guiText.text=UDB.UDB01Szk.KName[4];
		GameObject.Find("GUIText14DEL").guiText.text=UDB.UDB01Szk.KName[6];
		GameObject.Find("GUIText15DWF").guiText.text=UDB.UDB01Szk.KName[8];
		GameObject.Find("GUIText16GMN").guiText.text=UDB.UDB01Szk.KName[10];
		GameObject.Find("GUIText17LIL").guiText.text=UDB.UDB01Szk.KName[12];
		GameObject.Find("GUIText18WBT").guiText.text=UDB.UDB01Szk.KName[14];
		GameObject.Find("GUIText19FAE").guiText.text=UDB.UDB01Szk.KName[16];
		GameObject.Find("GUIText20LMN").guiText.text=UDB.UDB01Szk.KName[18];
		GameObject.Find("GUIText51War").guiText.text=UDB.UDB02Class.KName[0];
		GameObject.Find("GUIText52Mag").guiText.text=UDB.UDB02Class.KName[1];
		GameObject.Find("GUIText53Pri").guiText.text=UDB.UDB02Class.KName[2];
		GameObject.Find("GUIText54Sha").guiText.text=UDB.UDB02Class.KName[3];
		GameObject.Find("GUIText55Thi").guiText.text=UDB.UDB02Class.KName[4];
		GameObject.Find("GUIText56Arc").guiText.text=UDB.UDB02Class.KName[5];
		GameObject.Find("GUIText57Mon").guiText.text=UDB.UDB02Class.KName[6];
		GameObject.Find("GUIText58Bis").guiText.text=UDB.UDB02Class.KName[7];
		GameObject.Find("GUIText59Sag").guiText.text=UDB.UDB02Class.KName[8];
		GameObject.Find("GUIText60Fen").guiText.text=UDB.UDB02Class.KName[9];
		GameObject.Find("GUIText61Pal").guiText.text=UDB.UDB02Class.KName[10];
		GameObject.Find("GUIText62Sam").guiText.text=UDB.UDB02Class.KName[11];
		GameObject.Find("GUIText63Nin").guiText.text=UDB.UDB02Class.KName[12];
	}

	/// <summary>
	/// Removes every line-feed character (code 10) from wkNameArea and sets PushEnter to 1 if at
	/// least one was found; PushEnter is never set back to 0 here. For example "Ann\n" becomes
	/// "Ann" with PushEnter 1, while "Ann" comes back unchanged.
	/// </summary>
	void EnterHanbetu(){
		string KakuNinsiki="";
		char HanbetuWork;
		int Han;
		int wki=wkNameArea.Length;
		for(short i=0;i<wki;i++){
			string wkNameArea2=wkNameArea.Substring(i,1);
			HanbetuWork=wkNameArea2[0];
			Han=HanbetuWork;
			if(Han==10){
				PushEnter=1;
			}
			if(Han!=10){
				KakuNinsiki=KakuNinsiki+wkNameArea2;
			}
		}
		wkNameArea=KakuNinsiki;
	}

	void DoumeiCheck(){										//同名キャラクター　禁止
		// Compares wkNameArea1, not wkNameArea, against the names of at most the first 40 roster
		// records and sets ErrorSW to 1 on a match; ErrorSW is only raised here, never cleared.
		for(short i=0;i<40;i++){
			// A record with ID zero or less ends the scan, so names stored after the first such
			// record are not compared.
			if(CDB.CDB01PC.ID[i]<=0){break;}
			if(CDB.CDB01PC.Name[i]==wkNameArea1){
				ErrorSW=1;
			}
		}
	}

	/// <summary>
	/// InputCDB01 becomes the first slot whose name is null or empty, and InputID the smallest
	/// number from 1 upward that no slot uses as its ID. Both start at -1 so that a failed search
	/// leaves -1 for the checks at the end.
	/// </summary>
	private void InsCDB01PCCheck(){
		short IndexNo=0;
		short wki;
		short PCMax=(short)CDB.CDB01PC.ID.Length;
		InputCDB01=-1;
		InputID=-1;

		for(wki=0;wki<PCMax;wki++){
			if(CDB.CDB01PC.Name[wki]==string.Empty || CDB.CDB01PC.Name[wki]==null){
				InputCDB01=wki;
				break;
			}
		}
		// For example with IDs {1, 2, 4, 0, ...} the search tries 1, 2 and then 3, which IndexOf
		// reports missing, so InputID becomes 3.
		for(short i=1;i<PCMax;i++){
			IndexNo=(short)System.Array.IndexOf(CDB.CDB01PC.ID,i);
			if(IndexNo==-1){
				InputID=i;
				break;
			}
		}
		// Any of these sets ErrorSW to 3: no free slot, no free ID, or a free ID of 31 or more
		// even when a slot is free.
		if(InputCDB01==-1){
			ErrorSW=3;
		}
		if(InputID==-1){
			ErrorSW=3;
		}
		if(InputID>=31){
			ErrorSW=3;
		}
	}

	/// <summary>
	/// Zeroes every Input* field and the saved roll choices before a new character is built.
	/// Because InputID is reset too, running this after InsCDB01PCCheck would discard the ID that
	/// method found.
	/// </summary>
	private void InsCDBInitialize(){
		InputID=0;
		InputName="";
		InputLv=0;
		InputSeikak=0;
		InputAge=0;			//年齢
		InputDay=0;
		InputSzkCD=0;		//種族CD
		InputClsCD=0;		//クラスCD
		InputEP=0;
		InputGP=0;
		InputPow=0;
		InputDex=0;
		InputQui=0;
		InputDur=0;
		InputVit=0;
		InputInt=0;
		InputMap=0;
		InputFai=0;
		InputSpp=0;
		InputMen=0;
		InputLuc=0;

		InputMaxHP=0;
		InputNowHP=0;
		InputMaxMP=0;
		InputNowMP=0;

		ClsChClsCD=0;			//クラス変更
		wkSaveHinpu=0;
		wkSaveNenre=0;
		wkSaveBonus=0;
	}

	/// <summary>
	/// Rebuilds the stat screen from the saved roll: the Input* stats go back to PresetPrm and the
	/// bonus back to wkSaveBonus, so any points spent since InsNouryokuMae are undone.
	/// </summary>
	private void InsNouryokuFormat(){
		InsNouryokuMaeSzk();
		InsNouryokuMoji();
		wkNowBonus=wkSaveBonus;			//	BonusPoint入れ替え用
		wkString=CMoji.HenMoji(""+wkNowBonus);
		// A one-character bonus string gets an extra half-width space on each side so it sits
		// centred the same way as a two-character one.
		if(wkString.Length==1){
			GameObject.Find("GUIText37Bonus").guiText.text="ボーナスポイント"+'\n'+"　　　 "+wkString+" 　　　";
		}
		if(wkString.Length>=2){
			GameObject.Find("GUIText37Bonus").guiText.text="ボーナスポイント"+'\n'+"　　　"+wkString+"　　　";
		}
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("GUIText37Bonus"),GUIText37Pos);

		// All eleven stat labels go back to white before the class list is recomputed from the
		// restored stats.
		GameObject.Find("GUIText38Pow").guiText.material.color=Color.white;
		GameObject.Find("GUIText39Dex").guiText.material.color=Color.white;
		GameObject.Find("GUIText40Qui").guiText.material.color=Color.white;
		GameObject.Find("GUIText41Dur").guiText.material.color=Color.white;
		GameObject.Find("GUIText42Vit").guiText.material.color=Color.white;
		GameObject.Find("GUIText43Int").guiText.material.color=Color.white;
		GameObject.Find("GUIText44Map").guiText.material.color=Color.white;
		GameObject.Find("GUIText45Fai").guiText.material.color=Color.white;
		GameObject.Find("GUIText46Spp").guiText.material.color=Color.white;
		GameObject.Find("GUIText47Men").guiText.material.color=Color.white;
		GameObject.Find("GUIText48Luc").guiText.material.color=Color.white;

		InsNouryokuClassSW();
		InsNouryokuClassGUItext();
	}

	/// <summary>
	/// Sets up a new character from InputSzkCD, InputSeikak, wkSaveNenre and wkSaveHinpu. wki is
	/// the row of UDB01Szk whose ID equals InputSzkCD, and every race lookup below uses that row.
	/// </summary>
	private void InsNouryokuMae(){								//基本値、年齢、所持金、クラス
		int wki=System.Array.IndexOf(UDB.UDB01Szk.ID,(int)InputSzkCD);
//初期値
		GameObject.Find("GUIText31Name").guiText.text="名前："+InputName;
		GameObject.Find("GUIText32Szk").guiText.text="種族："+UDB.UDB01Szk.KName[wki];
		// Sex values other than 1 or 2 leave the label as it was.
		if(UDB.UDB01Szk.Sex[wki]==1){
			GameObject.Find("GUIText33Sex").guiText.text="性別： 男 ";
		}
		if(UDB.UDB01Szk.Sex[wki]==2){
			GameObject.Find("GUIText33Sex").guiText.text="性別： 女 ";
		}
		// PresetPrm keeps the race base values, after any age penalty, as the saved starting stats
		// that InsNouryokuFormat restores later.
		PresetPrm[0]=UDB.UDB01Szk.Pow[wki];
		PresetPrm[1]=UDB.UDB01Szk.Dex[wki];
		PresetPrm[2]=UDB.UDB01Szk.Qui[wki];
		PresetPrm[3]=UDB.UDB01Szk.Dur[wki];
		PresetPrm[4]=UDB.UDB01Szk.Vit[wki];
		PresetPrm[5]=UDB.UDB01Szk.Int[wki];
		PresetPrm[6]=UDB.UDB01Szk.Map[wki];
		PresetPrm[7]=UDB.UDB01Szk.Fai[wki];
		PresetPrm[8]=UDB.UDB01Szk.Spp[wki];
		PresetPrm[9]=UDB.UDB01Szk.Men[wki];
		PresetPrm[10]=UDB.UDB01Szk.Luc[wki];
		// Age brackets 4 and 5 lower each stat by CRan.CreRan(0,1) or CRan.CreRan(0,2), and any
		// stat that falls to 1 or below is set to 2. For example a base of 3 lowered by 2 gives 1,
		// which becomes 2.
		if(wkSaveNenre==4){
			PresetPrm[0]=PresetPrm[0]-CRan.CreRan(0,1);
			if(PresetPrm[0]<=1){
				PresetPrm[0]=2;
			}
			PresetPrm[1]=PresetPrm[1]-CRan.CreRan(0,1);
			if(PresetPrm[1]<=1){
				PresetPrm[1]=2;
			}
			PresetPrm[2]=PresetPrm[2]-CRan.CreRan(0,1);
			if(PresetPrm[2]<=1){
				PresetPrm[2]=2;
			}
			PresetPrm[3]=PresetPrm[3]-CRan.CreRan(0,1);
			if(PresetPrm[3]<=1){
				PresetPrm[3]=2;
			}
			PresetPrm[4]=PresetPrm[4]-CRan.CreRan(0,1);
			if(PresetPrm[4]<=1){
				PresetPrm[4]=2;
			}
			PresetPrm[5]=PresetPrm[5]-CRan.CreRan(0,1);
			if(PresetPrm[5]<=1){
				PresetPrm[5]=2;
			}
			PresetPrm[6]=PresetPrm[6]-CRan.CreRan(0,1);
			if(PresetPrm[6]<=1){
				PresetPrm[6]=2;
			}
			PresetPrm[7]=PresetPrm[7]-CRan.CreRan(0,1);
			if(PresetPrm[7]<=1){
				PresetPrm[7]=2;
			}
			PresetPrm[8]=PresetPrm[8]-CRan.CreRan(0,1);
			if(PresetPrm[8]<=1){
				PresetPrm[8]=2;
			}
			PresetPrm[9]=PresetPrm[9]-CRan.CreRan(0,1);
			if(PresetPrm[9]<=1){
				PresetPrm[9]=2;
			}
			PresetPrm[10]=PresetPrm[10]-CRan.CreRan(0,1);
			if(PresetPrm[10]<=1){
				PresetPrm[10]=2;
			}
		}
		if(wkSaveNenre==5){
			PresetPrm[0]=PresetPrm[0]-CRan.CreRan(0,2);
			if(PresetPrm[0]<=1){
				PresetPrm[0]=2;
			}
			PresetPrm[1]=PresetPrm[1]-CRan.CreRan(0,2);
			if(PresetPrm[1]<=1){
				PresetPrm[1]=2;
			}
			PresetPrm[2]=PresetPrm[2]-CRan.CreRan(0,2);
			if(PresetPrm[2]<=1){
				PresetPrm[2]=2;
			}
			PresetPrm[3]=PresetPrm[3]-CRan.CreRan(0,2);
			if(PresetPrm[3]<=1){
				PresetPrm[3]=2;
			}
			PresetPrm[4]=PresetPrm[4]-CRan.CreRan(0,2);
			if(PresetPrm[4]<=1){
				PresetPrm[4]=2;
			}
			PresetPrm[5]=PresetPrm[5]-CRan.CreRan(0,2);
			if(PresetPrm[5]<=1){
				PresetPrm[5]=2;
			}
			PresetPrm[6]=PresetPrm[6]-CRan.CreRan(0,2);
			if(PresetPrm[6]<=1){
				PresetPrm[6]=2;
			}
			PresetPrm[7]=PresetPrm[7]-CRan.CreRan(0,2);
			if(PresetPrm[7]<=1){
				PresetPrm[7]=2;
			}
			PresetPrm[8]=PresetPrm[8]-CRan.CreRan(0,2);
			if(PresetPrm[8]<=1){
				PresetPrm[8]=2;
			}
			PresetPrm[9]=PresetPrm[9]-CRan.CreRan(0,2);
			if(PresetPrm[9]<=1){
				PresetPrm[9]=2;
			}
			PresetPrm[10]=PresetPrm[10]-CRan.CreRan(0,2);
			if(PresetPrm[10]<=1){
				PresetPrm[10]=2;
			}
		}
		if(InputSeikak==1){
			GameObject.Find("GUIText34Seikak").guiText.text="性格： 善 ";
		}
		if(InputSeikak==2){
			GameObject.Find("GUIText34Seikak").guiText.text="性格：中立";
		}
		if(InputSeikak==3){
			GameObject.Find("GUIText34Seikak").guiText.text="性格： 悪 ";
		}
//専用クラスは、お金、年齢無し
		if(UDB.Matagi.ID==12 || UDB.Matagi.ID==19){
			GameObject.Find("GUIText35Age").guiText.text=" 年齢 ："+InputAge+"歳";
			GameObject.Find("GUIText36Okane").guiText.text="所持金："+InputGP+"Ｇ";
			GameObject.Find("GUIText37Bonus").guiText.text="決定";
		}else{
			// Each age bracket from 1 to 5 uses its own CreRan range for the age; any other
			// bracket value leaves InputAge unchanged.
			if(wkSaveNenre==1){
				InputAge=CRan.CreRan(15,18);
			}
			if(wkSaveNenre==2){
				InputAge=CRan.CreRan(19,22);
			}
			if(wkSaveNenre==3){
				InputAge=CRan.CreRan(23,26);
			}
			if(wkSaveNenre==4){
				InputAge=CRan.CreRan(27,32);
			}
			if(wkSaveNenre==5){
				InputAge=CRan.CreRan(33,50);
			}
			GameObject.Find("GUIText35Age").guiText.text=" 年齢 ："+InputAge+"歳";
			// Gold is a base of 200, 100 or 50 for wealth levels 1, 2 and 3, plus the roll this
			// call leaves in CRan.RRan.
			CRan.CreRan(1,100);													//ここで、ret値外だす仕掛け
			if(wkSaveHinpu==1){
				InputGP=200+CRan.RRan;
			}
			if(wkSaveHinpu==2){
				InputGP=100+CRan.RRan;
			}
			if(wkSaveHinpu==3){
				InputGP=50+CRan.RRan;
			}
			GameObject.Find("GUIText36Okane").guiText.text="所持金："+InputGP+"Ｇ";
			// wkc chooses which CreRan range the bonus comes from, with thresholds set per age
			// bracket. For example bracket 1 uses CreRan(5,11) for wkc up to 179, and bracket 3
			// with wkc 100 falls in 82 to 198 and uses CreRan(14,22).
			int wkc=CRan.CreRan(1,200);
			if(wkSaveNenre==1){
				if(wkc<=179){CRan.CreRan(5,11);}
				if(wkc>=180 && wkc<=189){CRan.CreRan(12,18);}
				if(wkc>=190 && wkc<=197){CRan.CreRan(19,25);}
				if(wkc>=198 && wkc<=199){CRan.CreRan(26,32);}
				if(wkc>=200){CRan.CreRan(19,64);}
			}
			if(wkSaveNenre==2){
				if(wkc<=121){CRan.CreRan(5,11);}
				if(wkc>=122 && wkc<=193){CRan.CreRan(12,18);}
				if(wkc>=194 && wkc<=198){CRan.CreRan(19,25);}
				if(wkc>=199){CRan.CreRan(26,32);}
			}
			if(wkSaveNenre==3){
				if(wkc<=81){CRan.CreRan(7,13);}
				if(wkc>=82 && wkc<=198){CRan.CreRan(14,22);}
				if(wkc>=199){CRan.CreRan(22,26);}
			}
			if(wkSaveNenre==4){
				if(wkc<=61){CRan.CreRan(5,11);}
				if(wkc>=62){CRan.CreRan(12,18);}
			}
			if(wkSaveNenre==5){
				if(wkc<=41){CRan.CreRan(5,10);}
				if(wkc>=42){CRan.CreRan(11,16);}
			}
			// The bonus is read from CRan.RRan, the value left by the range roll above. Wealth
			// level 1 then subtracts a CreRan(1,11) roll with a floor of 5, level 3 adds a
			// CreRan(1,9) roll, and level 2 keeps the roll as it is. For example 8 minus 6 gives
			// 2, which is raised to 5.
			wkSaveBonus=CRan.RRan;
			if(wkSaveHinpu==1){
				CRan.CreRan(1,11);
				wkSaveBonus=wkSaveBonus-CRan.RRan;
				if(wkSaveBonus<5){
					wkSaveBonus=5;
				}
			}
			if(wkSaveHinpu==3){
				CRan.CreRan(1,9);
				wkSaveBonus=wkSaveBonus+CRan.RRan;
			}
			// wkSaveBonus keeps the rolled total for InsNouryokuFormat to restore, while
			// wkNowBonus is the working copy.
			wkNowBonus=wkSaveBonus;			//	BonusPoint入れ替え用
			wkString=CMoji.HenMoji(""+wkNowBonus);
			if(wkString.Length==1){
				GameObject.Find("GUIText37Bonus").guiText.text="ボーナスポイント"+'\n'+"　　　 "+wkString+" 　　　";
			}
			if(wkString.Length>=2){
				GameObject.Find("GUIText37Bonus").guiText.text="ボーナスポイント"+'\n'+"　　　"+wkString+"　　　";
			}
			// ClassJokeiChk is called only on this rolling path, not for Matagi.ID 12 or 19.
			ClassJokeiChk();
		}
	}

	/// <summary>
	/// Copies the eleven saved stats from PresetPrm into the Input* fields, narrowing each to
	/// short.
	/// </summary>
	private void InsNouryokuMaeSzk(){
		InputPow=(short)PresetPrm[0];
		InputDex=(short)PresetPrm[1];
		InputQui=(short)PresetPrm[2];
		InputDur=(short)PresetPrm[3];
		InputVit=(short)PresetPrm[4];
		InputInt=(short)PresetPrm[5];
		InputMap=(short)PresetPrm[6];
		InputFai=(short)PresetPrm[7];
		InputSpp=(short)PresetPrm[8];
		InputMen=(short)PresetPrm[9];
		InputLuc=(short)PresetPrm[10];
	}

	/// <summary>
	/// Writes each stat as label plus value; one-digit values get an extra space after the colon so
	/// one- and two-digit values line up.
	/// </summary>
	private void InsNouryokuMoji(){
		string wkMoji="";
		wkMoji=""+InputPow;
		if(wkMoji.Length==1){GameObject.Find("GUIText38Pow").guiText.text="筋力　： "+wkMoji;}
		if(wkMoji.Length!=1){GameObject.Find("GUIText38Pow").guiText.text="筋力　："+wkMoji;}
		wkMoji=""+InputDex;
		if(wkMoji.Length==1){GameObject.Find("GUIText39Dex").guiText.text="器用さ： "+wkMoji;}
		if(wkMoji.Length!=1){GameObject.Find("GUIText39Dex").guiText.text="器用さ："+wkMoji;}
		wkMoji=""+InputQui;
		if(wkMoji.Length==1){GameObject.Find("GUIText40Qui").guiText.text="素早さ： "+wkMoji;}
		if(wkMoji.Length!=1){GameObject.Find("GUIText40Qui").guiText.text="素早さ："+wkMoji;}
		wkMoji=""+InputDur;
		if(wkMoji.Length==1){GameObject.Find("GUIText41Dur").guiText.text="耐久力： "+wkMoji;}
		if(wkMoji.Length!=1){GameObject.Find("GUIText41Dur").guiText.text="耐久力："+wkMoji;}
		wkMoji=""+InputVit;
		if(wkMoji.Length==1){GameObject.Find("GUIText42Vit").guiText.text="生命力： "+wkMoji;}
		if(wkMoji.Length!=1){GameObject.Find("GUIText42Vit").guiText.text="生命力："+wkMoji;}
		wkMoji=""+InputInt;
		if(wkMoji.Length==1){GameObject.Find("GUIText43Int").guiText.text="知力　： "+wkMoji;}
		if(wkMoji.Length!=1){GameObject.Find("GUIText43Int").guiText.text="知力　："+wkMoji;}
		wkMoji=""+InputMap;
		if(wkMoji.Length==1){GameObject.Find("GUIText44Map").guiText.text="魔力　： "+wkMoji;}
		if(wkMoji.Length!=1){GameObject.Find("GUIText44Map").guiText.text="魔力　："+wkMoji;}
		wkMoji=""+InputFai;
		if(wkMoji.Length==1){GameObject.Find("GUIText45Fai").guiText.text="信仰心： "+wkMoji;}
		if(wkMoji.Length!=1){GameObject.Find("GUIText45Fai").guiText.text="信仰心："+wkMoji;}
		wkMoji=""+InputSpp;
		if(wkMoji.Length==1){GameObject.Find("GUIText46Spp").guiText.text="精霊力： "+wkMoji;}
		if(wkMoji.Length!=1){GameObject.Find("GUIText46Spp").guiText.text="精霊力："+wkMoji;}
		wkMoji=""+InputMen;
		if(wkMoji.Length==1){GameObject.Find("GUIText47Men").guiText.text="精神力： "+wkMoji;}
		if(wkMoji.Length!=1){GameObject.Find("GUIText47Men").guiText.text="精神力："+wkMoji;}
		wkMoji=""+InputLuc;
		if(wkMoji.Length==1){GameObject.Find("GUIText48Luc").guiText.text="幸運　： "+wkMoji;}
		if(wkMoji.Length!=1){GameObject.Find("GUIText48Luc").guiText.text="幸運　："+wkMoji;}
	}

	/// <summary>
	/// Recomputes ClassSW from scratch: 0 means not allowed, 1 allowed, 2 the current class during
	/// a class change. Class IDs are tried from 1 upward and located by position in UDB02Class.ID;
	/// the loop stops at the first ID not found, so classes after a gap in the IDs stay at 0.
	/// </summary>
	private void InsNouryokuClassSW(){
		ClassSW=new int[30];										//クラス選択可能性の全初期化
		for(int wki=1;wki<30;wki++){
			int wkIndexNoc=System.Array.IndexOf(UDB.UDB02Class.ID,wki);			//インデックス番号
			if(wkIndexNoc==-1){break;}											//wki最終考慮
			// When EnterSW is 302 or 303, the class equal to InputClsCD is marked 2 and skips the
			// alignment and stat checks.
			if(EnterSW==302 || EnterSW==303){									//ClassChang
				if(InputClsCD==wki){											//今いるクラス灰色
					ClassSW[wkIndexNoc]=2;
					continue;
				}
			}
			// A class whose flag for the current alignment is 0 stays at 0 whatever the stats;
			// alignment values other than 1 to 3 skip this filter.
			if(InputSeikak==1 && UDB.UDB02Class.Zen[wkIndexNoc]==0){continue;}
			if(InputSeikak==2 && UDB.UDB02Class.Tyu[wkIndexNoc]==0){continue;}
			if(InputSeikak==3 && UDB.UDB02Class.Aku[wkIndexNoc]==0){continue;}
			// Every one of the eleven stats must reach the class minimum; for example Pow 12
			// against a minimum of 11 passes, but any single stat below its minimum keeps the
			// class at 0.
			if(InputPow>=UDB.UDB02Class.Pow[wkIndexNoc] && InputDex>=UDB.UDB02Class.Dex[wkIndexNoc] && InputQui>=UDB.UDB02Class.Qui[wkIndexNoc] && InputDur>=UDB.UDB02Class.Dur[wkIndexNoc] && InputVit>=UDB.UDB02Class.Vit[wkIndexNoc] && InputInt>=UDB.UDB02Class.Int[wkIndexNoc] && InputMap>=UDB.UDB02Class.Map[wkIndexNoc] && InputFai>=UDB.UDB02Class.Fai[wkIndexNoc] && InputSpp>=UDB.UDB02Class.Spp[wkIndexNoc] && InputMen>=UDB.UDB02Class.Men[wkIndexNoc] && InputLuc>=UDB.UDB02Class.Luc[wkIndexNoc]){
				ClassSW[wkIndexNoc]=1;
			}
		}
	}

	/// <summary>
	/// Only ClassSW entries 0 to 12 are shown, each coloured with the KDB.Iro index equal to its
	/// ClassSW value; a value outside 0 to 2 leaves that label's colour unchanged.
	/// </summary>
	private void InsNouryokuClassGUItext(){							//基本値再入力。クラス可能は、白、不可能は灰色
		if(ClassSW[0]==1){GameObject.Find("GUIText51War").guiText.material.color=(Color)KDB.Iro[0];}	//白
		if(ClassSW[0]==0){GameObject.Find("GUIText51War").guiText.material.color=(Color)KDB.Iro[1];}	//灰
		if(ClassSW[0]==2){GameObject.Find("GUIText51War").guiText.material.color=(Color)KDB.Iro[2];}	//紺
		if(ClassSW[1]==1){GameObject.Find("GUIText52Mag").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[1]==0){GameObject.Find("GUIText52Mag").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[1]==2){GameObject.Find("GUIText52Mag").guiText.material.color=(Color)KDB.Iro[2];}
		if(ClassSW[2]==1){GameObject.Find("GUIText53Pri").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[2]==0){GameObject.Find("GUIText53Pri").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[2]==2){GameObject.Find("GUIText53Pri").guiText.material.color=(Color)KDB.Iro[2];}
		if(ClassSW[3]==1){GameObject.Find("GUIText54Sha").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[3]==0){GameObject.Find("GUIText54Sha").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[3]==2){GameObject.Find("GUIText54Sha").guiText.material.color=(Color)KDB.Iro[2];}
		if(ClassSW[4]==1){GameObject.Find("GUIText55Thi").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[4]==0){GameObject.Find("GUIText55Thi").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[4]==2){GameObject.Find("GUIText55Thi").guiText.material.color=(Color)KDB.Iro[2];}
		if(ClassSW[5]==1){GameObject.Find("GUIText56Arc").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[5]==0){GameObject.Find("GUIText56Arc").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[5]==2){GameObject.Find("GUIText56Arc").guiText.material.color=(Color)KDB.Iro[2];}
		if(ClassSW[6]==1){GameObject.Find("GUIText57Mon").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[6]==0){GameObject.Find("GUIText57Mon").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[6]==2){GameObject.Find("GUIText57Mon").guiText.material.color=(Color)KDB.Iro[2];}
		if(ClassSW[7]==1){GameObject.Find("GUIText58Bis").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[7]==0){GameObject.Find("GUIText58Bis").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[7]==2){GameObject.Find("GUIText58Bis").guiText.material.color=(Color)KDB.Iro[2];}
		if(ClassSW[8]==1){GameObject.Find("GUIText59Sag").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[8]==0){GameObject.Find("GUIText59Sag").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[8]==2){GameObject.Find("GUIText59Sag").guiText.material.color=(Color)KDB.Iro[2];}
		if(ClassSW[9]==1){GameObject.Find("GUIText60Fen").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[9]==0){GameObject.Find("GUIText60Fen").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[9]==2){GameObject.Find("GUIText60Fen").guiText.material.color=(Color)KDB.Iro[2];}
		if(ClassSW[10]==1){GameObject.Find("GUIText61Pal").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[10]==0){GameObject.Find("GUIText61Pal").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[10]==2){GameObject.Find("GUIText61Pal").guiText.material.color=(Color)KDB.Iro[2];}
		if(ClassSW[11]==1){GameObject.Find("GUIText62Sam").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[11]==0){GameObject.Find("GUIText62Sam").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[11]==2){GameObject.Find("GUIText62Sam").guiText.material.color=(Color)KDB.Iro[2];}
		if(ClassSW[12]==1){GameObject.Find("GUIText63Nin").guiText.material.color=(Color)KDB.Iro[0];}
		if(ClassSW[12]==0){GameObject.Find("GUIText63Nin").guiText.material.color=(Color)KDB.Iro[1];}
		if(ClassSW[12]==2){GameObject.Find("GUIText63Nin").guiText.material.color=(Color)KDB.Iro[2];}
	}
}
