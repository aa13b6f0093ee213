// Stand-in for the Unity engine's WWW download: it fetches for real, http(s) through HttpClient and
// file:// from disk, on a worker thread while the script waits on isDone.
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient client = new HttpClient();

		readonly Task<string> fetch;

		public WWW (string url)
		{
			fetch = Task.Run(() => Fetch(url));
		}

		public bool isDone { get { return fetch.IsCompleted; } }

		/// <summary>Why the fetch failed (also for a status that is not a success), else null.</summary>
		public string error { get { return fetch.IsFaulted ? fetch.Exception.InnerException.Message : null; } }

		public string text { get { return fetch.IsCompletedSuccessfully ? fetch.Result : string.Empty; } }

		static string Fetch (string url)
		{
			Uri uri = new Uri(url);
			if (uri.IsFile)
				return File.ReadAllText(uri.LocalPath);
			using (HttpResponseMessage response = client.Send(new HttpRequestMessage(HttpMethod.Get, uri))) {
				response.EnsureSuccessStatusCode();
				using (StreamReader reader = new StreamReader(response.Content.ReadAsStream()))
					return reader.ReadToEnd();
			}
		}
	}
}
