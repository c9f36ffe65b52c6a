// Stand-in for the Unity engine's WWW: reads file:// URLs, does real HTTP GET (or POST with a WWWForm) for http(s)://.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public partial class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();

		readonly string m_Url;
		readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
		Task<HttpResponseMessage> m_Request;
		byte[] m_Bytes;
		string m_Error;
		bool m_Done;

		public WWW(string url)
		{
			m_Url = url;
			Start(HttpMethod.Get, null);
		}

		public WWW(string url, WWWForm form)
		{
			m_Url = url;
			Start(HttpMethod.Post, form.data);
		}

		void Start(HttpMethod method, byte[] body)
		{
			if (m_Url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
			{
				string path = Uri.UnescapeDataString(m_Url.Substring("file://".Length));
				if (Path.DirectorySeparatorChar == '\\' && path.Length > 2 && path[0] == '/' && path[2] == ':')
					path = path.Substring(1);
				try
				{
					m_Bytes = File.ReadAllBytes(path);
				}
				catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
				{
					m_Error = "Couldn't open file " + path;
				}
				m_Done = true;
				return;
			}
			if (!m_Url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !m_Url.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				m_Error = "Unsupported URL " + m_Url;
				m_Done = true;
				return;
			}
			var request = new HttpRequestMessage(method, m_Url);
			if (body != null)
			{
				request.Content = new ByteArrayContent(body);
				request.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
			}
			m_Request = s_Client.SendAsync(request, m_Cancel.Token);
		}

		/// <summary>Takes the answer over once the request has finished (read on the caller's thread).</summary>
		void Complete()
		{
			if (m_Done || m_Request == null || !m_Request.IsCompleted)
				return;
			m_Done = true;
			if (m_Request.IsCanceled)
			{
				m_Error = "Request aborted";
				return;
			}
			if (m_Request.IsFaulted)
			{
				Exception e = m_Request.Exception.GetBaseException();
				m_Error = e.Message;
				return;
			}
			HttpResponseMessage response = m_Request.Result;
			try
			{
				m_Bytes = response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
			}
			catch (Exception e)
			{
				m_Error = e.Message;
				return;
			}
			if (!response.IsSuccessStatusCode)
				m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
		}

		public string url
		{
			get { return m_Url; }
		}

		public bool isDone
		{
			get
			{
				Complete();
				return m_Done;
			}
		}

		public override bool keepWaiting
		{
			get { return !isDone; }
		}

		/// <summary>null while loading or when the load went well.</summary>
		public string error
		{
			get
			{
				Complete();
				return m_Error;
			}
		}

		public byte[] bytes
		{
			get
			{
				Complete();
				return m_Bytes ?? new byte[0];
			}
		}

		public string text
		{
			get
			{
				byte[] data = bytes;
				int start = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
				return Encoding.UTF8.GetString(data, start, data.Length - start);
			}
		}

		public void Dispose()
		{
			if (!m_Done)
				m_Cancel.Cancel();
		}

		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}

		public static string UnEscapeURL(string s)
		{
			return WebUtility.UrlDecode(s);
		}
	}
}
