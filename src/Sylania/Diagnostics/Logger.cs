/*
 * Abstract logging front end attached as a Unity component. Subclasses supply the two Write
 * overloads, and every Debug, Info, Warn, Error and Fatal overload here only picks a level and
 * forwards to one of them. Callers can register module and category names once with AddModule and
 * AddCategory, then log by the returned integer keys, which the public overloads turn back into
 * names. The internal overloads take names directly and mostly replace null names and text with
 * empty strings first. Each overload also has a form that takes a Unity object as context; the
 * forms without one pass null.
 */
using System;
using System.Collections.Generic;
using SLua;

namespace Sylania.Diagnostics {
	[CustomLuaClass]
	public abstract class Logger : UnityEngine.MonoBehaviour {
		/// <summary>
		/// Registered module names, where a name's key is its index in this list. Entries must
		/// never be removed or reordered, or earlier keys would point at other names.
		/// </summary>
		List<string> _modlist = new List<string> ();
		/// <summary>
		/// Category names, keyed by index in the same way as the module list.
		/// </summary>
		List<string> _catlist = new List<string> ();

		protected Logger () {}

		/// <summary>
		/// Returns the index the name is stored at, so the first module gets 0 and the next gets 1.
		/// Names are not checked for duplicates, so adding the same name twice yields two keys.
		/// </summary>
		public int AddModule (string name) {
			int key = _modlist.Count;
			_modlist.Add (name);
			return key;
		}
		public int AddCategory (string name) {
			int key = _catlist.Count;
			_catlist.Add (name);
			return key;
		}

		/// <summary>
		/// Keys outside the registered range map to an empty string instead of throwing. With two
		/// modules registered, keys -1 and 2 both give an empty name.
		/// </summary>
		string GetModule (int key) {
			return key >= 0 && key < _modlist.Count ? _modlist [key] : string.Empty;
		}
		string GetCategory (int key) {
			return key >= 0 && key < _catlist.Count ? _catlist [key] : string.Empty;
		}
		/// <summary>
		/// Null-to-empty guard applied to names, text and format strings before they reach Write.
		/// </summary>
		static string SS (string str) { return str ?? string.Empty; }

		/// <summary>
		/// Text typed as string binds to the format overload of Write with an empty values array,
		/// because string matches that parameter better than object does. The same holds for every
		/// other overload below that passes string text.
		/// </summary>
		public void Debug (int mod, int cat, string text) {
			this.Write (ELogLevel.DEBUG, null, GetModule (mod), GetCategory (cat), text);
		}
		public void Info (int mod, int cat, string text) {
			this.Write (ELogLevel.INFO, null, GetModule (mod), GetCategory (cat), text);
		}
		public void Warn (int mod, int cat, string text) {
			this.Write (ELogLevel.WARN, null, GetModule (mod), GetCategory (cat), text);
		}
		public void Error (int mod, int cat, string text) {
			this.Write (ELogLevel.ERROR, null, GetModule (mod), GetCategory (cat), text);
		}
		public void Fatal (int mod, int cat, string text) {
			this.Write (ELogLevel.FATAL, null, GetModule (mod), GetCategory (cat), text);
		}

		/// <summary>
		/// These mirror the overloads above but pass ctx through to Write.
		/// </summary>
		public void Debug (UnityEngine.Object ctx, int mod, int cat, string text) {
			this.Write (ELogLevel.DEBUG, ctx, GetModule (mod), GetCategory (cat), text);
		}
		public void Info (UnityEngine.Object ctx, int mod, int cat, string text) {
			this.Write (ELogLevel.INFO, ctx, GetModule (mod), GetCategory (cat), text);
		}
		public void Warn (UnityEngine.Object ctx, int mod, int cat, string text) {
			this.Write (ELogLevel.WARN, ctx, GetModule (mod), GetCategory (cat), text);
		}
		public void Error (UnityEngine.Object ctx, int mod, int cat, string text) {
			this.Write (ELogLevel.ERROR, ctx, GetModule (mod), GetCategory (cat), text);
		}
		public void Fatal (UnityEngine.Object ctx, int mod, int cat, string text) {
			this.Write (ELogLevel.FATAL, ctx, GetModule (mod), GetCategory (cat), text);
		}

		/// <summary>
		/// Text typed as object, such as an exception, goes to the object overload of Write and is
		/// not replaced when null.
		/// </summary>
		internal void Debug (string mod, string cat, object text) {
			this.Write (ELogLevel.DEBUG, null, SS (mod), SS (cat), text);
		}
		internal void Info (string mod, string cat, object text) {
			this.Write (ELogLevel.INFO, null, SS (mod), SS (cat), text);
		}
		internal void Warn (string mod, string cat, object text) {
			this.Write (ELogLevel.WARN, null, SS (mod), SS (cat), text);
		}
		internal void Error (string mod, string cat, object text) {
			this.Write (ELogLevel.ERROR, null, SS (mod), SS (cat), text);
		}
		internal void Fatal (string mod, string cat, object text) {
			this.Write (ELogLevel.FATAL, null, SS (mod), SS (cat), text);
		}

		internal void Debug (string mod, string cat, string text) {
			this.Write (ELogLevel.DEBUG, null, SS (mod), SS (cat), SS (text));
		}
		internal void Info (string mod, string cat, string text) {
			this.Write (ELogLevel.INFO, null, SS (mod), SS (cat), SS (text));
		}
		internal void Warn (string mod, string cat, string text) {
			this.Write (ELogLevel.WARN, null, SS (mod), SS (cat), SS (text));
		}
		internal void Error (string mod, string cat, string text) {
			this.Write (ELogLevel.ERROR, null, SS (mod), SS (cat), SS (text));
		}
		internal void Fatal (string mod, string cat, string text) {
			this.Write (ELogLevel.FATAL, null, SS (mod), SS (cat), SS (text));
		}

		/// <summary>
		/// The values go unchanged to the format Write; only the format string itself is guarded
		/// against null.
		/// </summary>
		internal void Debug (string mod, string cat, string fmt, params object[] values) {
			this.Write (ELogLevel.DEBUG, null, SS (mod), SS (cat), SS (fmt), values);
		}
		internal void Info (string mod, string cat, string fmt, params object[] values) {
			this.Write (ELogLevel.INFO, null, SS (mod), SS (cat), SS (fmt), values);
		}
		internal void Warn (string mod, string cat, string fmt, params object[] values) {
			this.Write (ELogLevel.WARN, null, SS (mod), SS (cat), SS (fmt), values);
		}
		internal void Error (string mod, string cat, string fmt, params object[] values) {
			this.Write (ELogLevel.ERROR, null, SS (mod), SS (cat), SS (fmt), values);
		}
		internal void Fatal (string mod, string cat, string fmt, params object[] values) {
			this.Write (ELogLevel.FATAL, null, SS (mod), SS (cat), SS (fmt), values);
		}

		internal void Debug (UnityEngine.Object ctx, string mod, string cat, object text) {
			this.Write (ELogLevel.DEBUG, ctx, mod, cat, text);
		}
		internal void Info (UnityEngine.Object ctx, string mod, string cat, object text) {
			this.Write (ELogLevel.INFO, ctx, mod, cat, text);
		}
		internal void Warn (UnityEngine.Object ctx, string mod, string cat, object text) {
			this.Write (ELogLevel.WARN, ctx, mod, cat, text);
		}
		internal void Error (UnityEngine.Object ctx, string mod, string cat, object text) {
			this.Write (ELogLevel.ERROR, ctx, mod, cat, text);
		}
		internal void Fatal (UnityEngine.Object ctx, string mod, string cat, object text) {
			this.Write (ELogLevel.FATAL, ctx, mod, cat, text);
		}

		internal void Debug (UnityEngine.Object ctx, string mod, string cat, string text) {
			this.Write (ELogLevel.DEBUG, ctx, SS (mod), SS (cat), SS (text));
		}
		internal void Info (UnityEngine.Object ctx, string mod, string cat, string text) {
			this.Write (ELogLevel.INFO, ctx, SS (mod), SS (cat), SS (text));
		}
		internal void Warn (UnityEngine.Object ctx, string mod, string cat, string text) {
			this.Write (ELogLevel.WARN, ctx, SS (mod), SS (cat), SS (text));
		}
		internal void Error (UnityEngine.Object ctx, string mod, string cat, string text) {
			this.Write (ELogLevel.ERROR, ctx, SS (mod), SS (cat), SS (text));
		}
		internal void Fatal (UnityEngine.Object ctx, string mod, string cat, string text) {
			this.Write (ELogLevel.FATAL, ctx, SS (mod), SS (cat), SS (text));
		}

		internal void Debug (UnityEngine.Object ctx, string mod, string cat, string fmt, params object[] values) {
			this.Write (ELogLevel.DEBUG, ctx, SS (mod), SS (cat), SS (fmt), values);
		}
		internal void Info (UnityEngine.Object ctx, string mod, string cat, string fmt, params object[] values) {
			this.Write (ELogLevel.INFO, ctx, SS (mod), SS (cat), SS (fmt), values);
		}
		internal void Warn (UnityEngine.Object ctx, string mod, string cat, string fmt, params object[] values) {
			this.Write (ELogLevel.WARN, ctx, SS (mod), SS (cat), SS (fmt), values);
		}
		internal void Error (UnityEngine.Object ctx, string mod, string cat, string fmt, params object[] values) {
			this.Write (ELogLevel.ERROR, ctx, SS (mod), SS (cat), SS (fmt), values);
		}
		internal void Fatal (UnityEngine.Object ctx, string mod, string cat, string fmt, params object[] values) {
			this.Write (ELogLevel.FATAL, ctx, SS (mod), SS (cat), SS (fmt), values);
		}

		/// <summary>
		/// Implementations receive the level, the optional context and names that are already
		/// resolved; the implementation decides how the text is formatted and where it goes.
		/// </summary>
		protected abstract void Write (ELogLevel level, UnityEngine.Object ctx, string mod, string cat, object text);
		/// <summary>
		/// Receives a format and its arguments; for plain string messages, values is an empty
		/// array.
		/// </summary>
		protected abstract void Write (ELogLevel level, UnityEngine.Object ctx, string mod, string cat, string fmt, params object[] values);
	}
}
