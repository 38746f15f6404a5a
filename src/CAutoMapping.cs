/*
 * Shows the explored map of the current party's floor, read from CDB20MapWrt, with an arrow at the
 * party's position. Start loads the databases if they have not been read yet, finds the party row
 * and builds the map text once. Update only waits for the first key, click or touch, then loads
 * the scene named in UDB.Matagi.SceneName.
 */
using UnityEngine;
using System;

// オートマッピング画面（AutoMapping）：今のパーティの階の踏破地図（CDB20MapWrt）にパーティの印を付けて見せる。
// キーかクリックで UDB.Matagi.SceneName へ戻る（Matagi の ID・ItemShort・ItemString は戻り先が読むので触らない）。
public class CAutoMapping : MonoBehaviour {

	short EnterSW = 0;
	/// <summary>
	/// Indexed by FloorMk &amp; 3, so any value picks one of the four arrows.
	/// </summary>
	string[] Muki = { "↑", "↓", "→", "←" };		// FloorMk 0 北(+Y) 1 南 2 東(+X) 3 西（CDungeon.Steps.cs の向き）

	void Start() {
		if (KDB.UDBReadSW == 0) {
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
		}
		// Row of CDB05Syozoku whose PTID equals CDB50ETC.SW[3]. With no such row, the floor stays
		// 0 and the position -1,-1, which gives a blank map with no arrow.
		short px = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID, CDB.CDB50ETC.SW[3]);
		short wFlr = 0, wX = -1, wY = -1, wMk = 0;
		if (px >= 0) {
			wFlr = CDB.CDB05Syozoku.FloorID[px];
			wX = CDB.CDB05Syozoku.FloorX[px];
			wY = CDB.CDB05Syozoku.FloorY[px];
			wMk = CDB.CDB05Syozoku.FloorMk[px];
		}
		GameObject.Find("MapTitle").guiText.text = "オートマッピング　" + wFlr + "階";
		GameObject.Find("MapTitle").guiText.pixelOffset = new Vector2(480f, 620f);
		GameObject.Find("MapText").guiText.text = MapStr(wFlr, wX, wY, wMk);
		GameObject.Find("MapText").guiText.pixelOffset = new Vector2(480f, 590f);
	}

	// 地図の文字列：部屋（X・Y 奇数）は踏破済みなら「□」、未踏は「　」、パーティの位置は向きの矢印
	string MapStr(short wFlr, short wX, short wY, short wMk) {
		short fx = (short)Array.IndexOf(CDB.CDB20MapWrt.FlrID, wFlr);
		string wMap = string.Empty;
		// Twenty rows, from y 39 at the top down to y 1. Each y names a static field (Y39 down to
		// Y01) read by reflection; the field holds one comma string per floor, at index fx.
		for (short y = 39; y >= 1; y -= 2) {
			string[] wRow = new string[0];
			if (fx >= 0 && wFlr > 0) {
				string[] wCol = (string[])typeof(CDataBase.CDB20MapWrt).GetField("Y" + y.ToString("00")).GetValue(null);
				string s = wCol[fx];
				if (s != null) wRow = s.Split(',');
			}
			string wLine = string.Empty;
			for (short x = 1; x <= 39; x += 2) {
				string c = "　";
				// Column x reads element x+2 of the split row, so x 1 reads element 3. A short
				// row, or an element that is empty or "0", leaves the cell blank.
				if (x + 2 < wRow.Length && wRow[x + 2] != string.Empty && wRow[x + 2] != "0") c = "□";
				if (x == wX && y == wY) c = Muki[wMk & 3];
				wLine += c;
			}
			// Blank cells at the end of each row are trimmed, and the final line feed is trimmed
			// from the map.
			wMap += wLine.TrimEnd('　') + '\n';
		}
		return wMap.TrimEnd('\n');
	}

	void Update() {
		if (EnterSW != 0) return;
		if (Input.GetMouseButtonDown(0) || Input.touchCount > 0
		 || Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Z) || Input.GetKeyDown(KeyCode.X)
		 || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Escape)) {
			// Set before LoadLevel so that the load is requested only once.
			EnterSW = 1;
			Application.LoadLevel(UDB.Matagi.SceneName);
		}
	}
}
