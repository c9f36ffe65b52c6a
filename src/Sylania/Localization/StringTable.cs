/*
 * Maps names to strings. Adding a name twice keeps the last value, and a lookup of an absent name
 * returns an empty string.
 */
using System.Collections.Generic;

namespace Sylania.Localization {
	public class StringTable {
		Dictionary<string, string> _values = new Dictionary<string, string>();
		public StringTable () {}

		public void AddString (string name, string value) {
			_values[name] = value;
		}

		public string FindString (string path) {
			string ret;
			return _values.TryGetValue(path, out ret) ? ret : string.Empty;
		}

		public void Clear () {
			_values.Clear ();
		}
	}
}
