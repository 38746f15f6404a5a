/*
 * Builds the first-person dungeon view for the party's floor and position. DgnView reads the
 * floor's text map row by row. Entries at odd row and odd column are cells, and the rest are wall
 * lines. For each entry it sets materials on scene objects found by grid-coded names, switches on
 * their renderers, moves blocks, event lights and ladder markers to cell centres, and records door
 * object names in cDoorNm. DgnFormatCamera places the camera and spotlight in the party's cell
 * according to the facing value cPtMk. Both use 100 world units per map cell, and both dereference
 * GameObject.Find results directly, so every named object must exist in the scene.
 */
using System;
using UnityEngine;

public partial class CDungeon : MonoBehaviour
{
	/// <summary>
	/// Puts the camera on an edge of the party's cell, chosen by the facing cPtMk, and turns it
	/// toward the opposite edge. The light is placed 50 units ahead of the camera.
	/// </summary>
	private void DgnFormatCamera()
	{
		// Grid coordinates map to 100 units per cell. For example, with cPtXX = 6 and cPtYY = 8
		// and facing 0, the camera sits at (350, 401): the centre of the cell's low-Z edge,
		// looking toward +Z.
		short camX = (short)(this.cPtXX / 2 * 100 + 50);
		short camZ = (short)(this.cPtYY / 2 * 100 + 1);
		float yaw = 0f;
		// Facing 1 moves the camera to the opposite Z edge, yawed 180. Facing 2 and 3 move it to
		// the low-X or high-X edge at mid Z, yawed 90 or 270. Any other value keeps the facing-0
		// placement.
		if (this.cPtMk == 1)
		{
			camZ += 100;
			yaw = 180f;
		}
		if (this.cPtMk == 2)
		{
			camX -= 50;
			camZ += 50;
			yaw = 90f;
		}
		if (this.cPtMk == 3)
		{
			camX += 50;
			camZ += 50;
			yaw = 270f;
		}
		// The current and next view positions are made equal, so no view movement is pending after
		// this call.
		this.cNowViewX = (float)camX;
		this.cNxtViewX = (float)camX;
		this.cNowViewZ = (float)camZ;
		this.cNxtViewZ = (float)camZ;
		// The light starts at the camera position and is pushed 50 units in the facing direction.
		// In the example above it lands at (350, 451), the cell centre.
		short lightX = (short)this.cNowViewX;
		short lightZ = (short)this.cNowViewZ;
		if (this.cPtMk == 0)
		{
			lightZ += 50;
		}
		if (this.cPtMk == 1)
		{
			lightZ -= 50;
		}
		if (this.cPtMk == 2)
		{
			lightX += 50;
		}
		if (this.cPtMk == 3)
		{
			lightX -= 50;
		}
		GameObject.Find("DgnLight").light.range = 240f;
		GameObject.Find("DgnLight").light.intensity = 0.9f;
		GameObject.Find("DgnLight").light.spotAngle = 90f;
		this.DgnLightPrc(0);
		GameObject.Find("DgnCamera").transform.localRotation = Quaternion.Euler(0f, yaw, 0f);
		GameObject.Find("DgnLight").transform.localRotation = Quaternion.Euler(0f, yaw, 0f);
		// The camera and light share the height of 2 and the same yaw, so the spotlight points
		// where the camera looks.
		GameObject.Find("DgnCamera").transform.position = new Vector3(this.cNowViewX, 2f, this.cNowViewZ);
		GameObject.Find("DgnLight").transform.position = new Vector3((float)lightX, 2f, (float)lightZ);
	}

	private void DgnView()
	{
		// Looks up the floor's index by its ID in FlrID. If the floor is unknown the method
		// returns before touching any object.
		short floorIdx = (short)Array.IndexOf<short>(UDB.UDB30Map.FlrID, this.cPtFr);
		short mateIdx = 0;
		short evLightNo = 0;
		short upNo = 1;
		short downNo = 1;
		short blockNo = 0;
		short doorCnt = 0;
		// The initial array is replaced by each row's Split result; its size has no effect.
		string[] cells = new string[43];
		short cellCnt = 0;
		if (floorIdx <= -1)
		{
			return;
		}
		// Each of the 41 map rows is a comma-separated string. Its first two fields are skipped,
		// so map columns start at index 2.
		for (short row = 0; row < 41; row += 1)
		{
			cells = this.DgnYYDataGet((short)floorIdx, row).Split(new char[]
			{
				','
			});
			cellCnt = (short)cells.Length;
			for (short col = 2; col < cellCnt; col += 1)
			{
				string objName = string.Empty;
				// The cell index is zero-padded to two digits. Index 3 gives "03". Index 12 gives
				// "012", which is then cut to "12". Object names such as "T0304" are built from
				// these strings.
				string colStr = "0" + (col - 2) / 2;
				string rowStr = "0" + row / 2;
				short colStrLen = (short)colStr.Length;
				short rowStrLen = (short)rowStr.Length;
				short upFlag = 0;
				short downFlag = 0;
				short evLightFlag = 0;
				if (colStrLen >= 3)
				{
					colStr = colStr.Substring(1, 2);
				}
				if (rowStrLen >= 3)
				{
					rowStr = rowStr.Substring(1, 2);
				}
				// The material index is chosen per map position. It selects an entry from each
				// vMtName table used below.
				mateIdx = this.DgnMateIdxGet(col, row);
				// An odd row with an odd column is a cell. Every other position is a wall or
				// corner line, handled in the else branch.
				if (row % 2 == 1 && col % 2 == 1)
				{
					short cellLen = (short)cells[(int)col].Length;
					string cellHead = string.Empty;
					string cellNo = string.Empty;
					string cellPrefix = string.Empty;
					// For a prefixed cell, the part before '_' is kept as cellPrefix, and
					// cells[col] is overwritten with the part after it. All later tests see the
					// stripped code.
					if (CMoji.HenUnderBarSearch(cells[(int)col]) == 1)
					{
						string[] parts = cells[(int)col].Split(new char[]
						{
							'_'
						});
						cellPrefix = parts[0];
						cells[(int)col] = parts[1];
						cellLen = (short)cells[(int)col].Length;
					}
					// Codes of four or more characters are read as one head letter plus three
					// digits. For example, "G012" gives head "G" and number 012.
					if (cellLen >= 4)
					{
						cellHead = cells[(int)col].Substring(0, 1);
						cellNo = cells[(int)col].Substring(1, 3);
						// When SW[7] is 1, each G code marks its monster number in KDB.monSw.
						// SW[7] is cleared after the whole scan, so this marking happens only on
						// the first view built after the switch is set.
						if (cellHead == "G" && CDB.CDB50ETC.SW[7] == 1)
						{
							short monNo = short.Parse(cellNo);
							KDB.monSw[(int)monNo] = 1;
						}
					}
					// Plain floor codes get floor and ceiling tiles: T uses vMtName40, and Y uses
					// vMtName37 for N codes or vMtName30 for all others.
					if (cells[(int)col] == string.Empty || cells[(int)col] == "A" || cells[(int)col] == "B" || cells[(int)col] == "K" || cells[(int)col] == "P" || cells[(int)col] == "M" || cells[(int)col] == "S" || cells[(int)col] == "UM" || cells[(int)col] == "SM" || cells[(int)col] == "HM" || cells[(int)col] == "MM" || cellHead == "G" || cellHead == "W" || cellHead == "N" || cellPrefix == "B")
					{
						objName = "T" + colStr + rowStr;
						Material material = Resources.Load(this.vMtName40[(int)mateIdx], typeof(Material)) as Material;
						GameObject.Find(objName).renderer.material = material;
						GameObject.Find(objName).renderer.enabled = true;
						objName = "Y" + colStr + rowStr;
						if (cellHead == "N")
						{
							material = (Resources.Load(this.vMtName37[(int)mateIdx], typeof(Material)) as Material);
						}
						if (cellHead != "N")
						{
							material = (Resources.Load(this.vMtName30[(int)mateIdx], typeof(Material)) as Material);
						}
						GameObject.Find(objName).renderer.material = material;
						GameObject.Find(objName).renderer.enabled = true;
					}
					// Event codes E01 to E04 default to vMtName45 on T and vMtName35 on Y. On
					// specific floor numbers the T tile or the Y tile falls back to the plain
					// material instead.
					if (cells[(int)col] == "E01" || cells[(int)col] == "E02" || cells[(int)col] == "E03" || cells[(int)col] == "E04")
					{
						objName = "T" + colStr + rowStr;
						Material evMaterial = Resources.Load(this.vMtName45[(int)mateIdx], typeof(Material)) as Material;
						if (cells[(int)col] == "E01" && this.cPtFr == 6)
						{
							evMaterial = (Resources.Load(this.vMtName40[(int)mateIdx], typeof(Material)) as Material);
						}
						if (cells[(int)col] == "E02" && this.cPtFr == 7)
						{
							evMaterial = (Resources.Load(this.vMtName40[(int)mateIdx], typeof(Material)) as Material);
						}
						if (cells[(int)col] == "E03" && this.cPtFr == 7)
						{
							evMaterial = (Resources.Load(this.vMtName40[(int)mateIdx], typeof(Material)) as Material);
						}
						if (cells[(int)col] == "E04" && this.cPtFr == 18)
						{
							evMaterial = (Resources.Load(this.vMtName40[(int)mateIdx], typeof(Material)) as Material);
						}
						GameObject.Find(objName).renderer.material = evMaterial;
						GameObject.Find(objName).renderer.enabled = true;
						objName = "Y" + colStr + rowStr;
						evMaterial = (Resources.Load(this.vMtName35[(int)mateIdx], typeof(Material)) as Material);
						if (cells[(int)col] == "E01" && this.cPtFr == 1)
						{
							evMaterial = (Resources.Load(this.vMtName30[(int)mateIdx], typeof(Material)) as Material);
						}
						if (cells[(int)col] == "E02" && this.cPtFr == 11)
						{
							evMaterial = (Resources.Load(this.vMtName30[(int)mateIdx], typeof(Material)) as Material);
						}
						if (cells[(int)col] == "E03" && this.cPtFr == 16)
						{
							evMaterial = (Resources.Load(this.vMtName30[(int)mateIdx], typeof(Material)) as Material);
						}
						if (cells[(int)col] == "E04" && this.cPtFr == 25)
						{
							evMaterial = (Resources.Load(this.vMtName30[(int)mateIdx], typeof(Material)) as Material);
						}
						GameObject.Find(objName).renderer.material = evMaterial;
						GameObject.Find(objName).renderer.enabled = true;
					}
					// This runs after the floor branch above, which covers both "B" and the B
					// prefix. objName therefore already holds this cell's Y tile, whose position
					// the block copies.
					if (cells[(int)col] == "B" || cellPrefix == "B")
					{
						string blockName = string.Empty;
						Vector3 position = GameObject.Find(objName).transform.position;
						// Blocks are numbered in scan order with three digits. For example, 5
						// gives "B005" and 12 gives "B012".
						if (blockNo <= 9)
						{
							blockName = "B00" + blockNo;
						}
						if (blockNo >= 10)
						{
							blockName = "B0" + blockNo;
						}
						GameObject.Find(blockName).transform.position = new Vector3(position.x, 30f, position.z);
						GameObject.Find(blockName).renderer.material.color = Color.black;
						GameObject.Find(blockName).renderer.enabled = true;
						blockNo += 1;
					}
					// A "+" cell gets a vMtName45 T tile and a vMtName30 Y tile. It also sets
					// upFlag, so an up-ladder marker is placed further down in this iteration.
					if (cells[(int)col] == "+")
					{
						objName = "T" + colStr + rowStr;
						Material upMaterial = Resources.Load(this.vMtName45[(int)mateIdx], typeof(Material)) as Material;
						GameObject.Find(objName).renderer.material = upMaterial;
						GameObject.Find(objName).renderer.enabled = true;
						objName = "Y" + colStr + rowStr;
						upMaterial = (Resources.Load(this.vMtName30[(int)mateIdx], typeof(Material)) as Material);
						GameObject.Find(objName).renderer.material = upMaterial;
						GameObject.Find(objName).renderer.enabled = true;
						upFlag += 1;
					}
					if (cells[(int)col] == "-")
					{
						objName = "T" + colStr + rowStr;
						Material downMaterial = Resources.Load(this.vMtName40[(int)mateIdx], typeof(Material)) as Material;
						GameObject.Find(objName).renderer.material = downMaterial;
						GameObject.Find(objName).renderer.enabled = true;
						objName = "Y" + colStr + rowStr;
						downMaterial = (Resources.Load(this.vMtName35[(int)mateIdx], typeof(Material)) as Material);
						GameObject.Find(objName).renderer.material = downMaterial;
						GameObject.Find(objName).renderer.enabled = true;
						downFlag += 1;
					}
					// An "A" cell requests an event light, but only on floors 1 and 7.
					if (cells[(int)col] == "A" && this.cPtFr == 1)
					{
						evLightFlag = 1;
					}
					if (cells[(int)col] == "A" && this.cPtFr == 7)
					{
						evLightFlag = 1;
					}
				}
				else
				{
					// For a line entry, only the first character decides the wall glyph. An empty
					// entry stays empty and matches nothing.
					string head = cells[(int)col];
					if (cells[(int)col].Length >= 1)
					{
						head = cells[(int)col].Substring(0, 1);
					}
					if (head == "─")
					{
						objName = "WY" + rowStr + colStr;
						Material wallMaterialY = Resources.Load(this.vMtName10[(int)mateIdx], typeof(Material)) as Material;
						GameObject.Find(objName).renderer.material = wallMaterialY;
						GameObject.Find(objName).renderer.enabled = true;
					}
					if (head == "│")
					{
						objName = "WX" + rowStr + colStr;
						Material wallMaterialX = Resources.Load(this.vMtName10[(int)mateIdx], typeof(Material)) as Material;
						GameObject.Find(objName).renderer.material = wallMaterialX;
						GameObject.Find(objName).renderer.enabled = true;
					}
					// A bare "D" door takes its orientation from column parity. Even columns use
					// the WX object, like "│", and odd columns use WY, like "─".
					if (cells[(int)col].Length == 1 && cells[(int)col] == "D")
					{
						if ((col + 2) % 2 == 0)
						{
							objName = "WX" + rowStr + colStr;
						}
						if ((col + 2) % 2 == 1)
						{
							objName = "WY" + rowStr + colStr;
						}
						Material doorMaterial = Resources.Load(this.vMtName20[(int)mateIdx], typeof(Material)) as Material;
						GameObject.Find(objName).renderer.material = doorMaterial;
						GameObject.Find(objName).renderer.enabled = true;
						this.cDoorNm[(int)doorCnt] = objName;
						doorCnt += 1;
					}
					// Long door codes start with a three-letter kind: DSn is type 1, DKn is type
					// 2, and DSx is type 3. Any other prefix leaves the type at 0.
					if (cells[(int)col].Length >= 7 && cells[(int)col].Substring(0, 1) == "D")
					{
						short doorType = 0;
						short doorNo = 0;
						short doorState = 0;
						if (cells[(int)col].Substring(0, 3) == "DSn")
						{
							doorType = 1;
						}
						if (cells[(int)col].Substring(0, 3) == "DKn")
						{
							doorType = 2;
						}
						if (cells[(int)col].Substring(0, 3) == "DSx")
						{
							doorType = 3;
						}
						// Types up to 2 read a two-digit door number from characters 7 and 8, and
						// get the door's state from CDBSort.CDB22DoorChk.
						if (doorType <= 2)
						{
							doorNo = short.Parse(cells[(int)col].Substring(7, 2));
							doorState = CDBSort.CDB22DoorChk(doorType, doorNo);
							if ((col + 2) % 2 == 0)
							{
								objName = "WX" + rowStr + colStr;
							}
							if ((col + 2) % 2 == 1)
							{
								objName = "WY" + rowStr + colStr;
							}
							Material doorMat = Resources.Load(this.vMtName20[(int)mateIdx], typeof(Material)) as Material;
							Material wallMat = Resources.Load(this.vMtName10[(int)mateIdx], typeof(Material)) as Material;
							// A type 1 door in state 0 is drawn with the wall material. In state 1
							// it is drawn as a door. A type 2 door is drawn as a door in both
							// states. Other states keep the object's current material.
							if (doorType == 1 && doorState == 0)
							{
								GameObject.Find(objName).renderer.material = wallMat;
							}
							if (doorType == 1 && doorState == 1)
							{
								GameObject.Find(objName).renderer.material = doorMat;
							}
							if (doorType == 2 && doorState == 1)
							{
								GameObject.Find(objName).renderer.material = doorMat;
							}
							if (doorType == 2 && doorState == 0)
							{
								GameObject.Find(objName).renderer.material = doorMat;
							}
							GameObject.Find(objName).renderer.enabled = true;
							this.cDoorNm[(int)doorCnt] = objName;
							doorCnt += 1;
						}
						if (doorType == 3)
						{
							if ((col + 2) % 2 == 0)
							{
								objName = "WX" + rowStr + colStr;
							}
							if ((col + 2) % 2 == 1)
							{
								objName = "WY" + rowStr + colStr;
							}
							Material sxDoorMaterial = Resources.Load(this.vMtName20[(int)mateIdx], typeof(Material)) as Material;
							GameObject.Find(objName).renderer.material = sxDoorMaterial;
							GameObject.Find(objName).renderer.enabled = true;
							this.cDoorNm[(int)doorCnt] = objName;
							doorCnt += 1;
						}
					}
				}
				// The flags are declared inside the column loop, so each is at most 1 per entry.
				// Each triggered marker takes the next numbered light and cube, starting from
				// EvLight0 and EvCube0.
				if (evLightFlag == 1)
				{
					string lightName = "EvLight" + evLightNo;
					string cubeName = "EvCube" + evLightNo;
					// Appending "50" to the two-digit index gives the cell centre in world units.
					// For example, "03" becomes 350.
					float lightPosX = float.Parse(colStr + "50");
					float lightPosZ = float.Parse(rowStr + "50");
					GameObject.Find(lightName).transform.position = new Vector3(lightPosX, 40f, lightPosZ);
					GameObject.Find(cubeName).transform.position = new Vector3(lightPosX, -20f, lightPosZ);
					(GameObject.Find(lightName).light as Behaviour).enabled = true;
					GameObject.Find(cubeName).renderer.enabled = true;
					evLightNo += 1;
				}
				// Up-ladder markers are numbered from 1: the light is named EvUp0n-2 and the
				// object EvUp0n-1. The light is placed at height 40 and the ladder object at
				// height 80.
				if (upFlag == 1)
				{
					string upLightName = "EvUp0" + upNo + "-2";
					string upObjName = "EvUp0" + upNo + "-1";
					float upPosX = float.Parse(colStr + "50");
					float upPosZ = float.Parse(rowStr + "50");
					Material ladderUpMaterial = Resources.Load("Kabe/d9Hasigo1", typeof(Material)) as Material;
					GameObject.Find(upLightName).transform.position = new Vector3(upPosX, 40f, upPosZ);
					GameObject.Find(upObjName).transform.position = new Vector3(upPosX, 80f, upPosZ);
					(GameObject.Find(upLightName).light as Behaviour).enabled = true;
					GameObject.Find(upObjName).renderer.enabled = true;
					GameObject.Find(upObjName).renderer.material = ladderUpMaterial;
					upNo += 1;
				}
				// Down-ladder markers use EvDw0n names. Both the light and the ladder object are
				// placed below floor level, at heights -20 and -10.
				if (downFlag == 1)
				{
					string downLightName = "EvDw0" + downNo + "-2";
					string downObjName = "EvDw0" + downNo + "-1";
					float downPosX = float.Parse(colStr + "50");
					float downPosZ = float.Parse(rowStr + "50");
					Material ladderDownMaterial = Resources.Load("Kabe/d9Hasigo2", typeof(Material)) as Material;
					GameObject.Find(downLightName).transform.position = new Vector3(downPosX, -20f, downPosZ);
					GameObject.Find(downObjName).transform.position = new Vector3(downPosX, -10f, downPosZ);
					(GameObject.Find(downLightName).light as Behaviour).enabled = true;
					GameObject.Find(downObjName).renderer.enabled = true;
					GameObject.Find(downObjName).renderer.material = ladderDownMaterial;
					downNo += 1;
				}
			}
		}
		// Clears the one-shot switch that enables monster marking from G codes.
		CDB.CDB50ETC.SW[7] = 0;
		this.DgnHashigoMukiFormat();
		// On floor 6, for cPtYY of 23 or more and with WireFrameSW not set to 1, a visible WY1117
		// wall gets the door material from index 2. This overrides whatever the scan assigned to
		// it.
		if (this.cPtFr == 6 && this.cPtYY >= 23 && KDB.WireFrameSW != 1 && GameObject.Find("WY1117").renderer.enabled)
		{
			Material fixedDoorMaterial = Resources.Load(this.vMtName20[2], typeof(Material)) as Material;
			GameObject.Find("WY1117").renderer.material = fixedDoorMaterial;
		}
	}
}
