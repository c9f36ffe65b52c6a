/*
 * Reads an XML localization file into a StringBundle. A str element outside any bundle goes into
 * the top-level table, and each bundle element opens a table whose path joins its name to the
 * enclosing bundle paths. ReadAny walks the nodes and hands off to ReadBundle, which recurses, or
 * to ReadString. It returns at a closing bundle tag, so nested bundles unwind. Exceptions are
 * logged and swallowed, keeping any entries already added.
 */
using UnityEngine;
using System.Xml;

namespace Sylania.Localization {
	public class XmlParser : IParser {
		public const string RootTag = "root";
		public const string KeyTag = "key";
		public const string ValueTag = "val";
		public const string BundleTag = "bundle";
		public const string BundleNameTag = "name";
		public const string StringTag = "str";

		public XmlParser () {}

		public void Parse (StringBundle bundle, string filename, char seperator) {
			try {
				var textdata = Sylania.Assets.Helper.ReadAllTextFS (FileUtils.WithExt(filename, ".xml"));
				if (string.IsNullOrEmpty (textdata)) {
					return;
				}
				var settings = new XmlReaderSettings ();
				// The resolver is null, so DTDs and external entities in the file are not fetched.
				settings.XmlResolver = null;
				using (var strReader = new System.IO.StringReader (StringUtils.StripBOM (textdata))) {
					using (var xml = XmlReader.Create (strReader, settings)) {
						ReadAny (xml, bundle, bundle.top, string.Empty, seperator);
					}
				}
			} catch (System.Exception e) {
				App.GetLogger ().Error ("Localization", "XmlParser", e);
			}
		}

		void ReadAny (XmlReader xml, StringBundle bundle, StringTable table, string prefix, char seperator) {
			while (xml.Read ()) {
				switch (xml.NodeType) {
				case XmlNodeType.Element:
					switch (xml.Name) {
					case BundleTag: ReadBundle (xml, bundle, prefix, seperator); break;
					case StringTag: ReadString (xml, table); break;
					default: break;
					}
					break;
				case XmlNodeType.EndElement:
					if (xml.Name == BundleTag) {
						return;
					}
					break;
				}
			}
		}

		void ReadBundle (XmlReader xml, StringBundle bundle, string prefix, char seperator) {
			var name = xml [BundleNameTag];
			// With separator '.', a bundle "b" inside bundle "a" gets the path "a.b", and its
			// children get the prefix "a.b.".
			var path = prefix + name;
			var tb = bundle.GetTable (path);
			// An empty bundle element has no end tag, so recursing would swallow the parent's
			// remaining nodes; this case only registers the table.
			if (xml.IsEmptyElement) {
				return;
			}
			ReadAny (xml, bundle, tb, path + seperator, seperator);
		}

		void ReadString (XmlReader xml, StringTable table) {
			var key = xml [KeyTag];
			if (xml.IsEmptyElement) {
				table.AddString (key, xml [ValueTag]);
				return;
			}
			// Each text or CDATA node overwrites the key, so <str key="a">x<![CDATA[y]]></str>
			// stores y.
			while (xml.Read ()) {
				switch (xml.NodeType) {
				case XmlNodeType.Text: table.AddString (key, xml.Value); break;
				case XmlNodeType.CDATA: table.AddString (key, xml.Value); break;
				case XmlNodeType.EndElement:
					if (xml.Name == StringTag) {
						return;
					}
					break;
				}
			}
		}
	}
}
