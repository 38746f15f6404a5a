/*
 * Unity component whose coroutine Start asks a web endpoint for the latest version and shows a
 * notice on the attached GUIText when it differs from UDB.VerText. The platform and UDB.FreeMode
 * pick the URL and the prefix length, an id is appended, and the reply is parsed after the
 * download finishes.
 */
using UnityEngine;
using System.Collections;

public class CVerChk : MonoBehaviour {
	//== Variants ==
	//for WINDOWSPC
	private string urlWinFree = UDB.WebAccess.VerChkWinFree;
	private string urlWinFull = UDB.WebAccess.VerChkWinFull;
	//for ANDROID
	private string urlAndFree = UDB.WebAccess.VerChkAndFree;
	private string urlAndFull = UDB.WebAccess.VerChkAndFull;
	//for IPHONE
	private string urliOSFree = UDB.WebAccess.VerChkiOSFree;
	private string urliOSFull = UDB.WebAccess.VerChkiOSFull;

	IEnumerator Start() {
		string guidBase64 = string.Empty;
		string wkurl = string.Empty;
		// sw counts the leading response characters cut before the version number; on an unmatched
		// platform it stays 0 and wkurl stays empty.
		short sw = 0;
		// check android first
		if (Application.platform == RuntimePlatform.Android) {
			if (UDB.FreeMode) {
				wkurl = urlAndFree;
				sw = 12;
			}
			if (UDB.FreeMode == false) {
				wkurl = urlAndFull;
				sw = 12;
			}
		}
		// check iphone next
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			if (UDB.FreeMode) {
				wkurl = urliOSFree;
				sw = 8;
			}
			if (UDB.FreeMode == false) {
				wkurl = urliOSFull;
				sw = 8;
			}
		}
		//check windows platform finaly
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor) {
			if (UDB.FreeMode) {
				wkurl = urlWinFree;
				sw = 3;
			}
			if (UDB.FreeMode == false) {
				wkurl = urlWinFull;
				sw = 12;
			}
		}

		//make new id by guid
		byte[] guidByte = System.Text.Encoding.UTF8.GetBytes (CDB.CDB52ETC.Word[0]);
		guidBase64 = System.Convert.ToBase64String (guidByte);

		wkurl = wkurl + "?id=" + guidBase64;
		if (UDB.DebugSW) {
			print ("Access URL:" + wkurl);
		}
		WWW www = new WWW (wkurl);
		yield return www;
		// On a download error the notice is cleared and no comparison is made.
		if (www.error != null) {
			guiText.text = string.Empty;
			yield break;
		}
		string WebStr = www.text;
		//version update check
		string VerStr = WebStr.Substring (sw);// cut the prefix
		float VerFlt = float.Parse (VerStr);// string to float
		float UdbFlt = float.Parse (UDB.VerText);// string to float
		// Any difference, lower or higher, shows the notice that this version has been published.
		if (UdbFlt != VerFlt) {
			guiText.text = "Ver." + VerStr + " が公開されています";
		}
		if (UdbFlt == VerFlt) {
			guiText.text = string.Empty;
		}
	}
}
