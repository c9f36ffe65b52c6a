using System;
using System.Collections.Generic;
using SLua;

namespace Sylania.Localization {
	/// <summary>
	/// Provides localized texts for multiple languages.
	/// </summary>
	[CustomLuaClass]
	public class StringProvider {
		internal const string DEFAULT_BUNDLE = "base";
		internal const string GENERIC_LANG = "any";
		internal const string InvokeMethodName = "OnLocalizationChanged";
		public Action<StringProvider> LocalizationChanged;

		string _rootpath;
		IParser _parser;
		string _lang;
		string[] _langs;
		Dictionary<string, StringBundle> _bundles = new Dictionary<string, StringBundle>();
		char _seperator = '.';

		/// <summary>
		/// The first entry in langs becomes the active language; with no entries the language
		/// starts as null.
		/// </summary>
		internal StringProvider (string root_path, string[] langs, IParser parser) {
			_rootpath = root_path;
			_langs = langs ?? new string[0];
			_lang = (_langs != null && _langs.Length > 0) ? _langs[0] : null;
			_parser = parser;
		}

		internal IParser parser {
			get { return _parser; }
			set { _parser = value; }
		}

		/// <summary>
		/// The seperator character used when writing key path of a string variable.
		/// eg. (systems.login.title) has hierarchical structure: system > login > title.
		/// </summary>
		/// <returns>The seperator character</returns>
		public char seperator {
			get { return _seperator; }
			set { _seperator = value; }
		}
		/// <summary>
		/// The currently selected language string.
		/// </summary>
		/// <returns>The language string.</returns>
		public string language {
			get { return _lang; }
			// Setting the same or an empty value does nothing. A new language is appended to the
			// list, and every loaded bundle is reloaded in either case.
			set {
				if (_lang == value || string.IsNullOrEmpty (value)) {
					return;
				}
				var langcount = _langs.Length;
				_lang = value;
				for (var i = 0; i < langcount; i++) {
					if (_langs [i] == value) {
						Reload();
						return;
					}
				}
				Array.Resize (ref _langs, langcount + 1);
				_langs [langcount] = value;
				Reload();
			}
		}
		/// <summary>
		/// Returns false for an empty name or one already in the list; it does not switch the
		/// active language or reload.
		/// </summary>
		public bool AddLanguage (string new_lang) {
			if (string.IsNullOrEmpty (new_lang))
				return false;
			int langcount = _langs.Length;
			for (int i = 0; i < langcount; i++) {
				if (_langs [i] == new_lang)
					return false;
			}
			Array.Resize (ref _langs, langcount + 1);
			_langs [langcount] = new_lang;
			return true;
		}
		/// <summary>
		/// Removes all loaded string bundles. Prepare to start a new locale operation.
		/// </summary>
		public void Clear () {
			_bundles.Clear ();
		}
		/// <summary>
		/// Loads a localized string using the name as a key.
		/// The part after the last seperator is used as a key, the part before it as a prefix.
		/// </summary>
		/// <returns>Localized String</returns>
		/// <param name="bundleName">Path of a string bundle</param>
		/// <param name="name">Unique name of a string variable</param>
		public string LoadString (string bundleName, string name) {
			var bundle = GetBundle(bundleName);
			if (bundle == null) {
				return string.Empty;
			}
			// Splits at the last separator, so "system.login.title" looks up key "title" in
			// section "system.login".
			var sep = name.LastIndexOf(_seperator);
			if (sep >= 0) {
				var prefix = name.Substring(0, sep);
				var sub = name.Substring (sep + 1);
				return bundle.Find (prefix, sub);
			}
			return bundle.Find(null, name);
		}
		/// <summary>
		/// Loads a localized string by prefix and key.
		/// </summary>
		/// <returns>The string.</returns>
		/// <param name="bundleName">Bundle name.</param>
		/// <param name="prefix">Prefix.</param>
		/// <param name="name">Name.</param>
		public string LoadString (string bundleName, string prefix, string name) {
			var bundle = GetBundle(bundleName);
			return bundle != null ? bundle.Find(prefix, name) : string.Empty;
		}
		/// <summary>
		/// Loads a localized string using keynames mixed with a bundle name.
		/// </summary>
		/// <returns>The string.</returns>
		/// <param name="cname">A bundle name with "{&lt;bundle>}&lt;name>" format.</param>
		public string FindString (string cname) {
			// "{menu}system.title" reads from bundle "menu"; without braces, or with "{" but no
			// closing "}", the whole name is looked up in the "base" bundle.
			if (string.IsNullOrEmpty (cname)) {
				return cname;
			}
			if (cname [0] == '{') {
				var end = cname.IndexOf ('}');
				if (end > 0) {
					var bundleName = cname.Substring (1, end - 1);
					var name = cname.Substring (end + 1);
					return LoadString (bundleName, name);
				}
			}
			return LoadString (DEFAULT_BUNDLE, cname);
		}
		/// <summary>
		/// Loads a localized string using prefix and keyname, mixing with a bundle name.
		/// </summary>
		/// <returns>The string.</returns>
		/// <param name="prefix">A path of a string which can be mixed with a bundle name.</param>
		/// <param name="name">A key of a string.</param>
		public string FindString (string prefix, string name) {
			if (string.IsNullOrEmpty (prefix)) {
				return FindString (name);
			}
			if (prefix [0] == '{') {
				var end = prefix.IndexOf ('}');
				if (end > 0) {
					var bundleName = prefix.Substring (1, end - 1);
					var _prefix = prefix.Substring (end + 1);
					return LoadString (bundleName, _prefix, name);
				}
			}
			return LoadString (DEFAULT_BUNDLE, prefix, name);
		}

		/// <summary>
		/// Reloads every bundle already requested in place, then notifies listeners so they can
		/// fetch fresh text.
		/// </summary>
		void Reload () {
			foreach (KeyValuePair<string,StringBundle> kvp in _bundles) {
				var path = kvp.Key;
				var bundle = kvp.Value;
				if (bundle != null) {
					LoadAsset (bundle, path);
				}
			}
			if (LocalizationChanged != null) {
				LocalizationChanged (this);
			}
		}

		/// <summary>
		/// An empty or null name maps to the "base" bundle. The first request for a name creates
		/// the bundle and loads its files.
		/// </summary>
		StringBundle GetBundle (string name) {
			if (string.IsNullOrEmpty (name)) {
				return GetBundle(DEFAULT_BUNDLE);
			}
			StringBundle bundle;
			if (_bundles.TryGetValue(name, out bundle)) {
				return bundle;
			}
			bundle = new StringBundle();
			_bundles[name] = bundle;
			LoadAsset (bundle, name);
			return bundle;
		}

		/// <summary>
		/// The current language file is read first and the "any" file second; because AddString
		/// overwrites, a key present in both takes its value from "any".
		/// </summary>
		void LoadAsset (StringBundle bundle, string name) {
			bundle.Clear();
			_LoadAsset(bundle, _lang, name);
			_LoadAsset(bundle, GENERIC_LANG, name);
		}

		void _LoadAsset (StringBundle bundle, string lang, string name) {
			// For root "Lang", bundle "base" and language "en" the path is "Lang/base-en", to
			// which the parser adds ".xml".
			var path = string.Format ("{0}/{1}-{2}", _rootpath, name, lang);
			var parser = _parser ?? new XmlParser();
			parser.Parse(bundle, path, _seperator);
		}
	}
}
