// Stand-in for Unity's API (not Unity itself): a real HTTP request (GET, or POST of a WWWForm, form-urlencoded).
// To stay repeatable the request counts as done at the start of the frame after it was made: the frame loop
// waits for it there (at most 30 s), so isDone turns true in that frame and a coroutine that yields the WWW
// goes on in it. Reading text, error or bytes earlier waits for the reply at once.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

		readonly Task<Reply> task;
		Reply reply;
		internal bool settled;

		internal sealed class Reply
		{
			public string text = string.Empty;
			public string error;
			public byte[] bytes = new byte[0];
		}

		public WWW(string url) : this(url, (WWWForm)null) { }
		public WWW(string url, WWWForm form)
		{
			this.url = url;
			task = Task.Run(() => Send(url, form));
			Stage.requests.Add(this);
		}

		public string url { get; }
		public bool isDone { get { return settled; } }
		public string text { get { return Wait().text; } }
		public string error { get { return Wait().error; } }
		public byte[] bytes { get { return Wait().bytes; } }

		public void Dispose() { }

		// Waits for the reply; the frame loop calls it for every request of the past frame.
		internal Reply Wait()
		{
			if (reply == null)
			{
				try
				{
					if (!task.Wait(TimeSpan.FromSeconds(30))) reply = new Reply { error = "Request timeout" };
					else reply = task.Result;
				}
				catch (Exception e)
				{
					reply = new Reply { error = e.GetBaseException().Message };
				}
			}
			settled = true;
			return reply;
		}

		static async Task<Reply> Send(string url, WWWForm form)
		{
			Reply r = new Reply();
			try
			{
				HttpResponseMessage response = form == null
					? await client.GetAsync(url)
					: await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				r.bytes = await response.Content.ReadAsByteArrayAsync();
				r.text = System.Text.Encoding.UTF8.GetString(r.bytes);
				if (!response.IsSuccessStatusCode) r.error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				r.error = e.GetBaseException().Message;
				r.text = string.Empty;
			}
			return r;
		}
	}
}
