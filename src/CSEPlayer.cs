/*
 * Plays named sound effects on this object's single AudioSource. Each SE..Play message loads
 * SE/<name> from Resources and starts it, replacing whatever clip was playing. Callers reach these
 * methods only by name through SendMessage, so renaming one breaks them.
 */
using UnityEngine;

// 効果音（SEPlayer）。各シーンから SendMessage("SE..Play") で呼ばれ、音量は呼び出し側が audio.volume に入れる。
public class CSEPlayer : MonoBehaviour {

	void SEPlay(string clip) {
		audio.clip = (AudioClip)Resources.Load("SE/" + clip, typeof(AudioClip));
		audio.Play();
	}

	void SE01Play() { SEPlay("SE01"); }	// 決定
	void SE02Play() { SEPlay("SE02"); }	// キャンセル
	void SE03Play() { SEPlay("SE03"); }	// カーソル
	void SE04Play() { SEPlay("SE04"); }	// エラー
	void SE05Play() { SEPlay("SE05"); }
	void SE06Play() { SEPlay("SE06"); }
	void SE07Play() { SEPlay("SE07"); }
	void SE09Play() { SEPlay("SE09"); }
	void SE21Play() { SEPlay("SE21"); }
	void SE26Play() { SEPlay("SE26"); }
	void SE27Play() { SEPlay("SE27"); }
	void SE28Play() { SEPlay("SE28"); }
	void SE29Play() { SEPlay("SE29"); }
	void SEf1Play() { SEPlay("SEf1"); }
	void SEf2Play() { SEPlay("SEf2"); }
	void SEf3Play() { SEPlay("SEf3"); }
}
