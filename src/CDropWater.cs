/*
 * Plays named sound effects on this object's AudioSource. Each parameterless method loads its clip
 * from Resources under SE/ and starts it, so a new call cuts off whatever this source was playing.
 */
using UnityEngine;

// 雨だれ・水滴の効果音（Script_DropWater）。ダンジョンが SendMessage("SE..Play") で呼び、音量は呼び出し側が audio.volume に入れる。
public class CDropWater : MonoBehaviour {

	/// <summary>
	/// Loads the clip again on every call. If no clip has that name, Resources.Load returns null
	/// and Play has nothing to play.
	/// </summary>
	void SEPlay(string clip) {
		audio.clip = (AudioClip)Resources.Load("SE/" + clip, typeof(AudioClip));
		audio.Play();
	}

	void SEMns01Play() { SEPlay("SEMns01"); }	// 水の跳ねる大きな音
	void SEMns02Play() { SEPlay("SEMns02"); }
	void SEMns03Play() { SEPlay("SEMns03"); }
	void SEMns04Play() { SEPlay("SEMns04"); }
	void SEMns05Play() { SEPlay("SEMns05"); }
	void SESzk03Play() { SEPlay("SESzk03"); }	// 滴の音
	void SESzk04Play() { SEPlay("SESzk04"); }
	void SESzk05Play() { SEPlay("SESzk05"); }
	void SESzk06Play() { SEPlay("SESzk06"); }
	void SESzk07Play() { SEPlay("SESzk07"); }
	void SESzk08Play() { SEPlay("SESzk08"); }
	void SESzk09Play() { SEPlay("SESzk09"); }
	void SESzk10Play() { SEPlay("SESzk10"); }
	void SESzk11Play() { SEPlay("SESzk11"); }
	void SESzk12Play() { SEPlay("SESzk12"); }
	void SESzk13Play() { SEPlay("SESzk13"); }
	void SESzk14Play() { SEPlay("SESzk14"); }
}
