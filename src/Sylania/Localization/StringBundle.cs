/*
 * Holds one top-level table and, keyed by prefix path, any number of further tables. GetTable
 * creates tables on demand during parsing, and Find resolves a name while following values that
 * start with $.
 */
using System.Collections.Generic;

namespace Sylania.Localization {
	public class StringBundle {
		Dictionary<string, StringTable> _tables = new Dictionary<string, StringTable>();
		StringTable _topLevel = new StringTable();
		public StringBundle() {}

		public StringTable top { get { return _topLevel; } }

		public StringTable GetTable(string path) {
			StringTable table;
			if (_tables.TryGetValue(path, out table)) {
				return table;
			} else {
				table = new StringTable();
				_tables[path] = table;
				return table;
			}
		}

		public string Find(string prefix, string name) {
			StringTable table = null;
			string ret = (prefix != null && _tables.TryGetValue(prefix, out table)) ? table.FindString(name) : _topLevel.FindString(name);
			// A value such as "$ok" is looked up again as "ok" under the same prefix, so
			// references chain until a value without $ is found.
			return ret.StartsWith("$") ? Find(prefix, ret.Substring(1)) : ret;
		}

		public void Clear() {
			_topLevel.Clear();
			foreach (KeyValuePair<string,StringTable> kvp in _tables) {
				kvp.Value.Clear();
			}
		}
	}
}
