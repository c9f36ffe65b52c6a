using SLua;

namespace Sylania
{
    /// <summary>
    /// xml utilities
    /// </summary>
    public static class XmlUtils
    {
        // One serializer per type: each one built with a root attribute loads an assembly of its own.
        static class Cache<T>
        {
            // Whatever T is, the root element is named "root".
            public static readonly System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T), new System.Xml.Serialization.XmlRootAttribute("root"));
        }

        /// <summary>
        /// serialize object to xml string
        /// </summary>
        public static string ToString<T>(T inst, bool readability)
        {
            var sr = Cache<T>.serializer;
            var ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            // An empty prefix mapped to an empty namespace keeps the xsi and xsd declarations off
            // the root.
            ns.Add(string.Empty, string.Empty);
            using (var ms = new System.IO.MemoryStream())
            {
                var settings = new System.Xml.XmlWriterSettings();
                settings.Indent = readability;
                settings.NewLineChars = "\r\n";
                // Without a byte order mark, so the string starts with the xml declaration.
                settings.Encoding = new System.Text.UTF8Encoding(false);
                using (var xmlWriter = System.Xml.XmlWriter.Create(ms, settings))
                {
                    sr.Serialize(xmlWriter, inst, ns);
                    // The writer buffers, so it must be flushed before the stream bytes are read.
                    xmlWriter.Flush();
                    ms.Flush();
                    return System.Text.Encoding.UTF8.GetString(ms.ToArray());
                }
            }
        }
    }
}
