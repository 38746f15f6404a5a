/*
 * Plays the ending sequence: eight narration texts fade in and out one after another, then
 * fourteen credit screens slide and fade in over new background music while monster images fade in
 * and out behind them, and the scene finally loads Town01. Update reads keyboard, axis and
 * joystick input into Inkey, then advances a frame-counted state machine kept in EnterSW, with
 * CtrlSW recording the phase (0 not started, 1 narration, 2 credits, 3 last credit shown). OnGUI
 * turns any recorded input, the skip button or a final full-screen tap into EnterSW = 11, which
 * Update then answers by loading Town01. Start runs first to load the first monster material and
 * finish the last credit text.
 */
using UnityEngine;

public class CEnding : MonoBehaviour {
	public GUIStyle			NonSty;
	
	/// <summary>
	/// Phase flag: 0 until OnGUI starts the narration, 1 during narration, 2 during credits, 3 once
	/// the last credit line is up; it also picks held-key versus press-only input.
	/// </summary>
	private short			CtrlSW;
	/// <summary>
	/// Step counter: 11 leaves the scene, 21 to 28 show the narration texts, 29 switches to
	/// credits, 30 to 43 show the credit texts, 44 ends the credit steps.
	/// </summary>
	private short			EnterSW;
	/// <summary>
	/// Frames spent in the current step; every narration or credit fade is timed from it and it
	/// resets to 0 on each advance.
	/// </summary>
	private short			EnterCnt;
	/// <summary>
	/// Fade-out alpha, counted down from 255 once the fade-in and hold of a step are over.
	/// </summary>
	private short			EnterCnt2 		=  255;
	/// <summary>
	/// Number of the monster image; it starts from CRan.CreRan(1, 10) and grows by CRan.CreRan(1,
	/// 6) per monster cycle.
	/// </summary>
	private short			MonstSW;
	private short			MonstCnt;
	private short			MonstCnt2		=  255;
	private string			MnImageID		= string.Empty;
	private short			MnImageLn;
	/// <summary>
	/// Input code for this frame; Update sets it and OnGUI reads and clears it, so any nonzero
	/// value ends the scene.
	/// </summary>
	private short			Inkey;
	private byte			clrCt;
	private float   		InpHor1;
	/// <summary>
	/// Last nonzero axis values, kept so a direction fires only when the stick returns to 0 after
	/// reaching full deflection.
	/// </summary>
	private float   		InpHor2;
	private float   		InpVtc1;
	private float   		InpVtc2;

	private string			EndStr01		= "冒険者達は地上へと戻ってきた。" + "\n" + "偉業を達成した、はずである。";
	private string			EndStr02		= "しかし今までと何も変わった様子は無い" + "\n" + "爽やかな風が、暖かな陽光が、確かな大地が、命を繋ぐ水が" + "\n" + "ここにはあり続ける";
	private string			EndStr03		= "これが賢者ダムドの望んだことなのか？" + "\n" + "世界には以前と変わらぬ精霊たちの営みがあるではないか";
	private string			EndStr04		= "神や精霊王の理から離れたことで、この先、何が起こるのだろうか？" + "\n" + "我々が新たなる理を創造できるのだろうか？";
	private string			EndStr05		= "冒険者達は不安を抱えつつこれまで通りの日常へと戻っていった。";
	private string			EndStr06		= "それから数ヶ月、頻発していた自然の猛威は次第におさまりを見せている。" + "\n" + "時折、豪雨が地を流し、日照が作物を枯らすこともある。";
	private string			EndStr07		= "また、伝え聞いた話によると" + "\n" + "東の異国では大地が激しく揺れ、西の果てでは火山の噴火があったそうだ。" + "\n" + "そして、その度に人はまた何かに救いを求める。";
	private string			EndStr08		= "神に頼る者、精霊王を崇める者、聖父に祈る者" + "\n" + "だが、それらの願いに神も精霊王も答えることはないだろう。" + "\n" + "我々は自らの知恵と力で歩む時代の扉を開けたのだから……";
	
	private string			CreStr01		= "-Staff-";
	private string			CreStr02		= "Director" + "\n" + "\n" + "Taro Yamada";
	private string			CreStr03		= "System Design" + "\n" + "\n" + "Jiro Tanaka";
	private string			CreStr04		= "Main Programmer" + "\n" + "\n" + "Jiro Tanaka";
	private string			CreStr05		= "Monster Designer" + "\n" + "\n" + "Kenta Mori";
	private string			CreStr06		= "Logo Designer" + "\n" + "\n" + "Daiki Ono";
	private string			CreStr07		= "Music Composer" + "\n" + "\n" + "Shota Ishii";
	private string			CreStr08		= "Sound effect" + "\n" + "\n" + " Sound Lab";
	private string			CreStr09		= "Special thanks" + "\n" + "\n" + "Study Group Folks" + "\n" + "\n" + "BlueFox" + "\n" + "hana" + "\n" + "mikan" + "\n" + "sora" + "\n" + "GENZO -SKYKEEP-";
	private string			CreStr10		= "Special thanks" + "\n" + "\n" + "ren" + "\n" + "yuzu" + "\n" + "kaito";
	private string			CreStr11		= "Special thanks" + "\n" + "\n" + "Yuki Kondo" + "\n" + "Naoki Ueda" + "\n" + "\n" + "and you";
	private string			CreStr12		= "Producer" + "\n" + "\n" + "Taro Yamada";
	private string			CreStr13		= "©2014-2015 RenraLio";
	private string			CreStr14		= "THANK YOU FOR PLAYING" + "\n" + "\n";

	private Vector3 		SkipPos     = new Vector3(0.0f,  0.0f,  0.0f);
		
	void Start () {
		// Turning off vSync lets the 60 fps target take effect, and every fade here moves one step
		// per frame, so this rate sets the sequence's timing.
		QualitySettings.vSyncCount = 0;
		Application.targetFrameRate = 60;
		// Fills the shared data tables only when they have not been read yet, so the scene still
		// works when opened directly.
		if (KDB.UDBReadSW == 0) {
			UDBCreate.UDBCreateSect();
			KDBInput.KDBInputSect();
			KDBInput.LDBInputSect();
			CDBInput.CDBInputSect();
		}
		GameObject.Find("BackScreen").transform.localScale = new Vector3(9000.0f,  9000.0f,  10.0f);

		CPositionSet.GUItextPositionSetting();
		CPositionSet.KeyImagePositionSetting();
		
		SkipPos = GameObject.Find("SkipCube").transform.position;
		// Keeps SkipCube's x and y and only moves it to z = -450.
		GameObject.Find("SkipCube").transform.position = new Vector3(SkipPos.x, SkipPos.y, -450.0f);
		
		MonstSW = CRan.CreRan(1, 10);
		// Zero-pads the number to three digits by keeping the last three characters: 7 gives
		// "0007", Substring(1, 3) gives "007", so the path becomes "MonK/MonK007b".
		MnImageID = "000" + MonstSW;
		MnImageLn = 0;
		MnImageLn = (short)MnImageID.Length;
		MnImageID = MnImageID.Substring(MnImageLn - 3, 3);
		MnImageID = "MonK/MonK" + MnImageID + "b";
		Material mt2 = Resources.Load(MnImageID, typeof(Material)) as Material;
		GameObject.Find("MnsCube").renderer.material = mt2;
		
		GameObject.Find("GCredit").guiText.fontSize = GameObject.Find("GCredit").guiText.fontSize + 4;
		CDB.CDB50ETC.SW[2] = 1;
		
		// Desktop players and the Windows editor get a key prompt on the last credit; every other
		// platform gets a touch prompt.
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.LinuxPlayer ) {
			CreStr14 +=	" Press [Z]key to Next";
		} else {
			CreStr14 +=	"    touch to Next    ";
		}
	}

	void Update () {
		// On the very first frame held keys count, so a key still held when the scene opens skips
		// the ending at once; after that only fresh presses do.
		if(CtrlSW == 0 && EnterSW == 0){
			if(Input.GetKey(KeyCode.UpArrow)) 	Inkey =  1;								// up
			if(Input.GetKey(KeyCode.Keypad8))	Inkey =  1;
			if(Input.GetKey(KeyCode.DownArrow))	Inkey =  2;								// down
			if(Input.GetKey(KeyCode.Keypad2))	Inkey =  2;
			if(Input.GetKey(KeyCode.LeftArrow))	Inkey =  3;								// left
			if(Input.GetKey(KeyCode.Keypad4))	Inkey =  3;
			if(Input.GetKey(KeyCode.RightArrow))Inkey =  4;								// rigjt
			if(Input.GetKey(KeyCode.Keypad6))	Inkey =  4;
			
			if(Input.GetKey(KeyCode.Keypad7))	Inkey = -3;								// Left turn - LeftArrow
			if(Input.GetKey(KeyCode.Keypad9))	Inkey = -4;								// Right trn - DownArrow
			if(Input.GetKey(KeyCode.Keypad1))	Inkey = -3;								// Left turn - LeftArrow		
			if(Input.GetKey(KeyCode.Keypad3))	Inkey = -4;								// Right trn - DownArrow		
		}else{
			if(Input.GetKeyDown(KeyCode.UpArrow)) 	Inkey =  1;								// up
			if(Input.GetKeyDown(KeyCode.Keypad8))	Inkey =  1;
			if(Input.GetKeyDown(KeyCode.DownArrow))	Inkey =  2;								// down
			if(Input.GetKeyDown(KeyCode.Keypad2))	Inkey =  2;
			if(Input.GetKeyDown(KeyCode.LeftArrow))	Inkey =  3;								// left
			if(Input.GetKeyDown(KeyCode.Keypad4))	Inkey =  3;
			if(Input.GetKeyDown(KeyCode.RightArrow))Inkey =  4;								// rigjt
			if(Input.GetKeyDown(KeyCode.Keypad6))	Inkey =  4;
		}
		if(Input.GetKeyDown(KeyCode.Z)) 			Inkey =  5;								// Z key
		if(Input.GetKeyDown(KeyCode.Return))		Inkey =  5;								// Return

		if(Input.GetKeyDown(KeyCode.X)) 			Inkey =  6;								// X key
		if(Input.GetKeyDown(KeyCode.Escape))		Inkey =  6;								// Escape
		
		if(Input.GetKeyDown(KeyCode.F12)) 			Inkey =  7;								// F12 key
		if(Input.GetKeyDown(KeyCode.S)) 			Inkey =  8;								// S key
		if(Input.GetKeyDown(KeyCode.A)) 			Inkey =  9;								// A key
		if(Input.GetKeyDown(KeyCode.C)) 			Inkey = 10;								// C key

		// 斜めボタン有効化
		if(CtrlSW == 0 && EnterSW == 0){
			InpHor1 = Input.GetAxis("Horizontal");											// 斜め入力Hor
			InpVtc1 = Input.GetAxis("Vertical");											// 斜め入力Vtc
			if(InpVtc1 > 0) Inkey =  1;														// Up Arrow
			if(InpVtc1 < 0) Inkey =  2;														// Down Arrow
			if(InpHor1 < 0) Inkey =  3;														// Left Arrow
			if(InpHor1 > 0) Inkey =  4;														// Right Arrow
		}else{
			// With the sequence running, an axis direction fires on release: for example
			// Horizontal reaches -1, InpHor2 keeps -1, and when the axis reads 0 again Inkey
			// becomes 3 and the stored value is cleared.
			InpHor1 = Input.GetAxis("Horizontal");											// 斜め入力Hor
			if(InpHor1 != 0) InpHor2 = InpHor1;

			InpVtc1 = Input.GetAxis("Vertical");											// 斜め入力Vtc
			if(InpVtc1 != 0) InpVtc2 = InpVtc1;

			if(InpHor1 == 0){
				if(InpHor2 <= -1){
					Inkey =  3;
					InpHor2 = 0;
					return;
				} else if(InpHor2 >= 1){
					Inkey =  4;
					InpHor2 = 0;
					return;
				}
			}
			if(InpVtc1 == 0){
				if(InpVtc2 <= -1){
					Inkey =  2;
					InpVtc2 = 0;
					return;
				} else if(InpVtc2 >= 1){
					Inkey =  1;
					InpVtc2 = 0;
					return;
				}
			}
		}
		
		// 斜めボタン有効化
		
		if(Input.GetKeyDown(KeyCode.Joystick1Button1)) 		Inkey =  5;						// Ｙボタン
		if(Input.GetKeyDown(KeyCode.Joystick1Button2))		Inkey =  6;						// Ｂボタン
		if(Input.GetKeyDown(KeyCode.Joystick1Button3))		Inkey = 10;						// Ｒボタン
		if(Input.GetKeyDown(KeyCode.Joystick1Button0))		Inkey =  8;						// Ｂボタン
		if(Input.GetKeyDown(KeyCode.Joystick1Button9))		Inkey =  9;						// ＳＴＡＲＴボタン
		// 斜めボタン有効化
		if(CtrlSW == 0 && EnterSW == 0){
			if(Input.GetKey(KeyCode.Joystick1Button6))			Inkey = -3;						// D Pad Left
			if(Input.GetKey(KeyCode.Joystick1Button7))			Inkey = -4;						// D Pad Right
			// 斜めボタン有効化
		}
		// Inkey is left set here so OnGUI can see it and turn it into the exit step; nothing else
		// advances this frame.
		if(Inkey != 0) return;

		if(EnterSW == 11){
			KDB.BGMKeizoku = 0;
			Application.LoadLevel("Town01");
		}
		
		// Setting CtrlSW to 1 stops OnGUI from putting EnterSW back to 21 every frame.
		if(EnterSW >= 21 && EnterSW <= 28){
			CtrlSW = 1;
			EnterCnt++;
			if(EnterSW == 21) GameObject.Find("GEndText").guiText.text = EndStr01;
			if(EnterSW == 22) GameObject.Find("GEndText").guiText.text = EndStr02;
			if(EnterSW == 23) GameObject.Find("GEndText").guiText.text = EndStr03;
			if(EnterSW == 24) GameObject.Find("GEndText").guiText.text = EndStr04;
			if(EnterSW == 25) GameObject.Find("GEndText").guiText.text = EndStr05;
			if(EnterSW == 26) GameObject.Find("GEndText").guiText.text = EndStr06;
			if(EnterSW == 27) GameObject.Find("GEndText").guiText.text = EndStr07;
			if(EnterSW == 28) GameObject.Find("GEndText").guiText.text = EndStr08;
			// Frames 1 to 252 fade the text in with alpha equal to the frame count; 253 to 299
			// match no branch, so the text holds at alpha 252.
			if(EnterCnt >= 0 && EnterCnt <= 252){
				clrCt = (byte)EnterCnt;
				GameObject.Find("GEndText").guiText.material.color = new Color32(255, 255, 255, clrCt);
				EnterCnt2 = 255;
			} else if(EnterCnt >= 300 && EnterCnt <= 510){
				EnterCnt2--;
				clrCt = (byte)EnterCnt2;
				GameObject.Find("GEndText").guiText.material.color = new Color32(255, 255, 255, clrCt);
			} else if (EnterCnt >= 510){
				EnterSW++;
				EnterCnt = 0;
				EnterCnt2 = 255;
				GameObject.Find("GEndText").guiText.text = string.Empty;
				GameObject.Find("GEndText").guiText.material.color = new Color32(255, 255, 255, 0);
			}
		}
		
		// Runs once after the eighth narration: hides the monster cube, starts the credit music,
		// puts the credit text off to the left at x = -0.1, and moves straight to step 30.
		if(EnterSW == 29){
			GameObject.Find("MnsCube").renderer.material.color = new Color32(255, 255, 255, 0);
			GameObject.Find("MnsCube").layer = 0;
			GameObject.Find("GEndText").guiText.text = string.Empty;
			GameObject.Find("BGMKanri(Clone)").audio.clip = KDB.BGM13;
			GameObject.Find("BGMKanri(Clone)").audio.volume = KDB.VolumeBGM;
			GameObject.Find("SEPlayer").audio.volume = KDB.VolumeSE;
			GameObject.Find("BGMKanri(Clone)").audio.Play();
			GameObject.Find("GCredit").guiText.material.color = new Color32(255, 255, 255, 0);
			GameObject.Find("GCredit").transform.position = new Vector3(-0.1f, 0.0f, 0.0f);
			CtrlSW = 2;
			EnterSW = 30;
			// Only the value is reset; the material loaded in Start stays until the first monster
			// cycle ends.
			MonstSW = 1;
		}
		if(EnterSW >= 30 && EnterSW <= 43){
			if(EnterSW == 30) GameObject.Find("GCredit").guiText.text = CreStr01;
			if(EnterSW == 31) GameObject.Find("GCredit").guiText.text = CreStr02;
			if(EnterSW == 32) GameObject.Find("GCredit").guiText.text = CreStr03;
			if(EnterSW == 33) GameObject.Find("GCredit").guiText.text = CreStr04;
			if(EnterSW == 34) GameObject.Find("GCredit").guiText.text = CreStr05;
			if(EnterSW == 35) GameObject.Find("GCredit").guiText.text = CreStr06;
			if(EnterSW == 36) GameObject.Find("GCredit").guiText.text = CreStr07;
			if(EnterSW == 37) GameObject.Find("GCredit").guiText.text = CreStr08;
			if(EnterSW == 38) GameObject.Find("GCredit").guiText.text = CreStr09;
			if(EnterSW == 39) GameObject.Find("GCredit").guiText.text = CreStr10;
			if(EnterSW == 40) GameObject.Find("GCredit").guiText.text = CreStr11;
			if(EnterSW == 41) GameObject.Find("GCredit").guiText.text = CreStr12;
			if(EnterSW == 42) GameObject.Find("GCredit").guiText.text = CreStr13;
			if(EnterSW == 43) GameObject.Find("GCredit").guiText.text = CreStr14;
			
			Vector3 		inpPos01     = GameObject.Find("GCredit").transform.position;
			EnterCnt++;

			// The text slides right 0.005 per frame until x reaches 0, about 20 frames from -0.1,
			// while alpha rises with the frame count.
			if(EnterCnt >= 0 && EnterCnt <= 252){
				if(inpPos01.x < 0.0f){
					inpPos01.x = inpPos01.x + 0.005f;
					GameObject.Find("GCredit").transform.position = inpPos01;
				}
				clrCt = (byte)EnterCnt;
				GameObject.Find("GCredit").guiText.material.color = new Color32(255, 255, 255, clrCt);
				EnterCnt2 = 255;
			} else if(EnterCnt >= 254 && EnterCnt <= 508){
				// The last credit never fades out: it stays shown, CtrlSW 3 enables the
				// full-screen tap in OnGUI, and step 44 is past every credit branch.
				if(EnterSW == 43){		// 最後の行だったら
					EnterSW++;
					CtrlSW = 3;
					return;
				}else if(EnterCnt2 <= 30.0f && inpPos01.x <= 0.1f){
					inpPos01.x = inpPos01.x + 0.005f;
					GameObject.Find("GCredit").transform.position = inpPos01;
				}
				EnterCnt2--;
				clrCt = (byte)EnterCnt2;
				GameObject.Find("GCredit").guiText.material.color = new Color32(255, 255, 255, clrCt);
			} else if (EnterCnt >= 514){
				EnterSW++;
				EnterCnt = 0;
				EnterCnt2 = 255;
				GameObject.Find("GCredit").transform.position = new Vector3(-0.1f, 0.0f, 0.0f);
				GameObject.Find("GCredit").guiText.material.color = new Color32(255, 255, 255, 0);
			}
		}
		
		// The monster cycle keeps running after the last credit, since EnterSW stays at 44.
		if (EnterSW>=30){
			MonstCnt++;
			if(MonstCnt >= 0 && MonstCnt <= 220){
				clrCt = (byte)MonstCnt;
				GameObject.Find("MnsCube").renderer.material.color = new Color32(255, 255, 255, clrCt);
				MonstCnt2 = 200;
			}else if(MonstCnt >= 230 && MonstCnt <= 430){
				MonstCnt2--;
				if(MonstCnt2 <= 0) MonstCnt2 = 0;
				clrCt = (byte)MonstCnt2;
				GameObject.Find("MnsCube").renderer.material.color = new Color32(255, 255, 255, clrCt);
			}else if(MonstCnt >= 440){
				MonstCnt = 0;
				MonstCnt2 = 200;
				// The same three-digit padding as in Start, applied to the next image number; a
				// new material is loaded and starts fully transparent.
				MonstSW = (short)(MonstSW + CRan.CreRan(1, 6));
				MnImageID = "000" + MonstSW;
				MnImageLn = 0;
				MnImageLn = (short)MnImageID.Length;
				MnImageID = MnImageID.Substring(MnImageLn - 3, 3);
				MnImageID = "MonK/MonK" + MnImageID + "b";
				Material mt2 = Resources.Load(MnImageID, typeof(Material)) as Material;
				GameObject.Find("MnsCube").renderer.material = mt2;
				GameObject.Find("MnsCube").renderer.material.color = new Color32(255, 255, 255, 0);
				// From the twelfth credit on, each new monster image is put on layer 9.
				if(EnterSW >= 42) GameObject.Find("MnsCube").layer = 9;
			}
		}
	}

	void OnGUI() {
		// The skip button's rectangle comes from entries 4 to 7 of KDB.KDB02CtrlBtn.Pkey; pressing
		// it leaves the scene at any time.
		if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Pkey[4], KDB.KDB02CtrlBtn.Pkey[5], KDB.KDB02CtrlBtn.Pkey[6], KDB.KDB02CtrlBtn.Pkey[7]), string.Empty, NonSty)) EnterSW = 11;
		if(CtrlSW == 3) if (GUI.Button (new Rect (0f, 0f, Screen.width, Screen.height), string.Empty, NonSty)) EnterSW = 11;			// スクリーンタッチでもOK

		// Any input recorded by Update, in any phase, ends the scene; clearing Inkey lets Update
		// reach its EnterSW == 11 check on a later frame.
		if(Inkey != 0){
			EnterSW = 11;
			Inkey = 0;
		}
		if(EnterSW == 11) return;
		
		// Starts the narration; once Update sets CtrlSW to 1 this stops firing.
		if(CtrlSW == 0) EnterSW = 21;
		
		if(CtrlSW >= 2){
			// localRotation.z is a quaternion component between -1 and 1, so each call turns the
			// cube about 0 to 2 degrees on z, plus Time.deltaTime degrees on x; OnGUI can run
			// several times per frame, so the speed follows the number of GUI events.
			float zzRot = GameObject.Find("MnsCube").transform.localRotation.z;
			zzRot++;
			GameObject.Find("MnsCube").transform.Rotate(Time.deltaTime, 0.0f, zzRot);
		}
	}
}
