/*
 * Parses "PCID,item ID,slot" and looks up the item's SP code and break rate in the weapon or
 * armour table. It then names the SP from UDB12Hojo, applies the one SP that acts outside battle,
 * and shows the result in the shared ErrText window.
 */
using UnityEngine;
using System;

// PC ステータス画面（PcStatus01）の Script_SP：武器・防具のＳＰ（特殊効果）を発動し、結果を見せる。
public class CSP : MonoBehaviour {

	Vector2 SPMsg = new Vector2(480f, 420f);

	//************************************************
	//	ＳＰメイン　"PCID,アイテムID,所持位置"
	//************************************************
	private void SPMain(string optStr) {
		string[] wArg = optStr.Split(',');
		short wPCID = short.Parse(wArg[0]);
		short wItmID = short.Parse(wArg[1]);
		short wPos = short.Parse(wArg[2]);
		// Any ID outside the weapon and armour bands keeps -1 and ends as "nothing happened".
		short wSP = -1;
		short wHson = 0;
		if (wItmID >= 2000 && wItmID <= 2999) {
			int ix = Array.IndexOf(UDB.UDB06Buki.ID, (int)wItmID);
			wSP = UDB.UDB06Buki.SP[ix];
			wHson = UDB.UDB06Buki.SPHson[ix];
		}
		if (wItmID >= 3000 && wItmID <= 3999) {
			int ix = Array.IndexOf(UDB.UDB07Bougu.ID, (int)wItmID);
			wSP = UDB.UDB07Bougu.SP[ix];
			wHson = UDB.UDB07Bougu.SPHson[ix];
		}
		// The listing text loses its first character and surrounding spaces to give the item's
		// display name.
		string wName = CKansu.HaveItem0(wPCID, wPos).Substring(1).Trim();
		string wStr;
		// ＳＰの名前は UDB12Hojo（ID 5、IDa = SP）
		string wSPName = string.Empty;
		for (short i = 0; i < UDB.UDB12Hojo.ID.Length; i++) {
			if (UDB.UDB12Hojo.ID[i] == 5 && UDB.UDB12Hojo.IDa[i] == wSP) { wSPName = UDB.UDB12Hojo.Name[i]; break; }
		}
		// With no SP, no sound plays and no break is rolled.
		if (wSP == 0 || wSP == -1 || wSPName == string.Empty) {
			wStr = "＊" + wName + "＊" + '\n' + '\n' + "何も起こらなかった";
		} else {
			wStr = "＊" + wName + "＊" + '\n' + '\n' + "ＳＰ効果「" + wSPName + "」が発動した";
			GameObject.Find("SEPlayer").SendMessage("SE05Play");
			// ＨＰ回復（３）：持ち主のＨＰを最大値の半分だけ戻す。攻撃力・防御力の上昇は戦闘の外では何も変えない
			short px = (short)Array.IndexOf(CDB.CDB01PC.ID, wPCID);
			// Example: MaxHP 50 and NowHP 10 give 10 + 25 = 35.
			if (wSP == 3) { CDB.CDB01PC.NowHP[px] = (short)Math.Min(CDB.CDB01PC.MaxHP[px], CDB.CDB01PC.NowHP[px] + CDB.CDB01PC.MaxHP[px] / 2); }
			// 破損率で壊れる
			if (wHson > 0 && CRan.CreRan(1, 100) <= wHson) {
				CDBSort.CDB02DeleteKobetu(wPCID, wPos);
				wStr += '\n' + wName + "は壊れてしまった";
			}
		}
		CPositionSet.GUItextPositionSetTantai(GameObject.Find("ErrText"), SPMsg);
		GameObject.Find("ErrText").guiText.alignment = TextAlignment.Center;
		GameObject.Find("ErrText").guiText.text = wStr;
		GameObject.Find("ErrCamera").camera.enabled = true;
		GameObject.Find("ErrCube").transform.position = new Vector3(0, 65, 120);
		GameObject.Find("ErrPoint").transform.position = new Vector3(0, -20, 110);
	}
}
