using UnityEngine;

// 宝箱の効果音（Treasure の Script_TreSE）。CTreasure から SendMessage("SETre..Play") で呼ばれ、
// 音量は CTreasure.Start が audio.volume に入れる。
public class CTreSE : MonoBehaviour {

	void SETrePlay(string clip) {
		audio.clip = (AudioClip)Resources.Load("SE/" + clip, typeof(AudioClip));
		audio.Play();
	}

	void SETre00Play() { SETrePlay("SETre00"); }	// 宝箱を開ける
	void SETre02Play() { SETrePlay("SETre02"); }	// 罠の解除
	void SETre03Play() { SETrePlay("SETre03"); }	// 爆発
	void SETre04Play() { SETrePlay("SETre04"); }	// ガス
	void SETre05Play() { SETrePlay("SETre05"); }	// 魔法の罠
	void SETre06Play() { SETrePlay("SETre06"); }
	void SETre07Play() { SETrePlay("SETre07"); }	// 警報
}
