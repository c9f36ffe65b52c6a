using SLua;

namespace Sylania
{
    /// <summary>
    /// xml utilities
    /// </summary>
    public static class XmlUtils
    {
        /// <summary>
        /// serialize object to xml string
        /// </summary>
        public static string ToString<T>(T inst, bool readability)
        {
            // Whatever T is, the root element is named "root".
            var sr = new System.Xml.Serialization.XmlSerializer(typeof(T), new System.Xml.Serialization.XmlRootAttribute("root"));
            var ns = new System.Xml.Serialization.XmlSerializerNamespaces();
            // An empty prefix mapped to an empty namespace keeps the xsi and xsd declarations off
            // the root.
            ns.Add(string.Empty, string.Empty);
            using (var ms = new System.IO.MemoryStream())
            {
                var settings = new System.Xml.XmlWriterSettings();
                settings.Indent = readability;
                settings.NewLineChars = "\r\n";
                settings.Encoding = System.Text.Encoding.UTF8;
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
