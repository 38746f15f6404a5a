/*
 * Returns the Name of the first UDB12Hojo entry whose ID is 7 and whose IDa equals Zksi, or an
 * empty string if none matches.
 */
using UnityEngine;

using static CUserDataBase;
using static CDataBase;

public partial class CStatusItem : MonoBehaviour {
	private string ZokuResist(short Zksi) {
		short i = 0;
		string strWk01 = "";

		for(i = 0; i <= UDB12Hojo.ID.Length-1; i++){
		if((UDB12Hojo.ID[i] == 7) && (UDB12Hojo.IDa[i] == Zksi)){
			strWk01 = UDB12Hojo.Name[i];
			break;}
		}

		return strWk01;
	}
}
