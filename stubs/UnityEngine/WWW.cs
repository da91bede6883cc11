// Stand-in for the Unity engine: WWW, a real HTTP GET through HttpClient.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };

		private readonly Task request;

		private string body = string.Empty;

		private string failure;

		public WWW(string url)
		{
			this.url = url;
			this.request = this.Get(url);
		}

		private async Task Get(string address)
		{
			try
			{
				using (HttpResponseMessage response = await client.GetAsync(new Uri(address, UriKind.Absolute)).ConfigureAwait(false))
				{
					if (!response.IsSuccessStatusCode)
					{
						this.failure = (int)response.StatusCode + " " + response.ReasonPhrase;
						return;
					}
					this.body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				}
			}
			catch (Exception e)
			{
				this.failure = e.Message;
			}
		}

		public string url { get; private set; }

		public bool isDone
		{
			get { return this.request.IsCompleted; }
		}

		public string text
		{
			get
			{
				// Blocks until the request ends; Unity does not wait here.
				this.request.Wait();
				return this.body;
			}
		}

		public string error
		{
			get
			{
				this.request.Wait();
				return this.failure;
			}
		}
	}
}
