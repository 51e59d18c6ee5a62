// Stand-in for the engine's WWW and WWWForm: a real HTTP POST of form fields in the background.
// The code's hosts do not resolve here: the environment variable GAME_SERVER_URL (for example
// http://127.0.0.1:8080) replaces scheme, host and port of every request. Not the engine.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine {
	public class WWWForm {
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) {
			fields.Add(new KeyValuePair<string, string>(fieldName, value));
		}
	}

	public class WWW {
		private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(15) };
		private readonly Task task;

		public string url { get; private set; }
		public string text { get; private set; }
		public string error { get; private set; }

		public WWW(string url, WWWForm form) {
			this.url = Redirect(url);
			task = Task.Run(() => Post(form));
		}

		public bool isDone {
			get { return task.IsCompleted; }
		}

		private async Task Post(WWWForm form) {
			try {
				using (HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(form.fields))) {
					text = await response.Content.ReadAsStringAsync();
					if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			} catch (Exception e) {
				text = "";
				error = e.Message;
			}
		}

		internal static string Redirect(string url) {
			string server = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
			if (string.IsNullOrEmpty(server)) return url;
			Uri uri = new Uri(url);
			return server.TrimEnd('/') + uri.PathAndQuery;
		}
	}
}
