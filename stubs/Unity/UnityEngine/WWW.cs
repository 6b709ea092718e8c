// Stand-in for Unity's WWW and WWWForm: a real HTTP request (HttpClient) in the background, GET or a form POST.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
	}

	public class WWW : CustomYieldInstruction
	{
		static readonly HttpClient client = new HttpClient();
		internal static int inFlight;
		volatile bool done;

		public string text { get; private set; } = "";
		public string error { get; private set; }
		public override bool keepWaiting { get { return !done; } }

		public WWW(string url, WWWForm form = null)
		{
			Interlocked.Increment(ref inFlight);
			Task.Run(async () =>
			{
				try
				{
					var res = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
					text = await res.Content.ReadAsStringAsync();
					if (!res.IsSuccessStatusCode) error = (int)res.StatusCode + " " + res.ReasonPhrase;
				}
				catch (Exception ex) { error = ex.Message; }
				done = true;
				Interlocked.Decrement(ref inFlight);
			});
		}

		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}
}
