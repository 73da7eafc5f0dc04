// Stand-in for the Unity engine: WWW and WWWForm post for real over HTTP. The request is made
// when the WWW is created, so it is done by the time a coroutine yields it.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace UnityEngine
{
	public class WWWForm {
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField (string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	public class WWW {
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		public string text = "", error;
		public bool isDone;

		public WWW (string url, WWWForm form) {
			try {
				HttpResponseMessage response = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
				text = response.Content.ReadAsStringAsync().Result;
				if (!response.IsSuccessStatusCode) { error = (int)response.StatusCode + " " + response.ReasonPhrase; }
			} catch (Exception e) {
				error = e.GetBaseException().Message;
			}
			isDone = true;
		}

		public static string EscapeURL (string s) { return WebUtility.UrlEncode(s); }
	}
}
