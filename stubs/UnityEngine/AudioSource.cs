// Stand-in for Unity's API (not Unity itself): plays nothing; Play writes "[sound] <clip>" to the log.
// While playing, time advances with the frames; a clip that does not loop stops at its end. Giving another
// clip stops the source; Play restarts a playing source from 0 and starts a stopped one at `time`.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		AudioClip m_clip;

		public AudioClip clip
		{
			get { return m_clip; }
			set
			{
				if (value != m_clip) Stop();
				m_clip = value;
			}
		}
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public float time { get; set; }
		public bool isPlaying { get; private set; }

		public void Play()
		{
			Stage.Log("[sound] " + (clip != null ? clip.name : "(no clip on " + gameObject.name + ")"));
			if (isPlaying) time = 0f;
			isPlaying = clip != null;
		}

		public void Stop()
		{
			isPlaying = false;
			time = 0f;
		}

		// Called by the frame loop once a frame.
		internal void Advance(float deltaTime)
		{
			if (!isPlaying || clip == null) return;
			time += deltaTime;
			if (time >= clip.length)
			{
				if (loop) time %= clip.length;
				else { isPlaying = false; time = 0f; }
			}
		}
	}
}
