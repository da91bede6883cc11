/*
 * Shared test setup: each test class instance builds a fresh scene after resetting the culture,
 * the static config and the language, with a PlayerPrefs file of its own that Dispose deletes.
 * TestServer runs an HttpListener on a free loopback port; its background loop records each
 * request path under a lock and answers with the text that the reply function returns for that
 * path.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;

// Builds the example's scene for each test, with its own settings file.
public abstract class SceneTest : IDisposable
{
	protected readonly Scene scene;

	protected SceneTest()
	{
		// Invariant culture fixes how numbers such as 2.5 are parsed and formatted.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");
		AppConfig.ServerPrefix = string.Empty;
		AppConfig.BaseLink = string.Empty;
		LocalizedText.SetLanguage(0);
		this.scene = Scene.Build();
		// Lets start-up work in the scene run before the test begins.
		this.scene.Wait(0.1f);
	}

	protected T Get<T>() where T : MonoBehaviour
	{
		return this.scene.Get<T>();
	}

	protected bool Logged(string text)
	{
		lock (Debug.Lines)
		{
			// Matches any log line that contains the text, not only equal lines.
			return Debug.Lines.Any(line => line.Contains(text));
		}
	}

	public void Dispose()
	{
		File.Delete(PlayerPrefs.FilePath);
	}
}

// An HTTP server on 127.0.0.1 that records each request and answers with the given text.
public sealed class TestServer : IDisposable
{
	private readonly HttpListener listener = new HttpListener();

	public readonly List<string> Requests = new List<string>();

	public TestServer(Func<string, string> reply)
	{
		this.Url = "http://127.0.0.1:" + FreePort() + "/";
		this.listener.Prefixes.Add(this.Url);
		this.listener.Start();
		// Runs until the listener stops or GetContext throws, as happens after Dispose closes it.
		Task.Run(() =>
		{
			while (this.listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = this.listener.GetContext();
				}
				catch (HttpListenerException)
				{
					return;
				}
				string request = context.Request.RawUrl;
				lock (this.Requests)
				{
					this.Requests.Add(request);
				}
				byte[] body = Encoding.UTF8.GetBytes(reply(request));
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		});
	}

	public string Url { get; private set; }

	public int Count
	{
		get
		{
			lock (this.Requests)
			{
				return this.Requests.Count;
			}
		}
	}

	public static string ClosedUrl()
	{
		// The port was free when probed and nothing listens on it, so connecting is expected to be
		// refused.
		return "http://127.0.0.1:" + FreePort() + "/";
	}

	private static int FreePort()
	{
		// Port 0 lets the system choose a free port, which is read back and then released.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	public void Dispose()
	{
		this.listener.Close();
	}
}
