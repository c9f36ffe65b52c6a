// Stand-in for the Unity engine's WWWForm: form fields that WWW posts (application/x-www-form-urlencoded).
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace UnityEngine
{
	public partial class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value)
		{
			// A null value is kept as an empty string here; Unity's own AddField encodes the value
			// to bytes and throws on null.
			m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? ""));
		}

		public byte[] data
		{
			get
			{
				var text = new StringBuilder();
				foreach (KeyValuePair<string, string> entry in m_Fields)
				{
					if (text.Length > 0)
						text.Append('&');
					text.Append(WebUtility.UrlEncode(entry.Key)).Append('=').Append(WebUtility.UrlEncode(entry.Value));
				}
				return Encoding.UTF8.GetBytes(text.ToString());
			}
		}
	}
}
