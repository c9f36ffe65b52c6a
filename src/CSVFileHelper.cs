using System.Collections.Generic;
using Sylania;
using Sylania.Assets;
using SLua;

/// <summary>
/// Reads the language table through the file system: a CSV whose first line is the header and
/// whose first field is the string id.
/// </summary>
[CustomLuaClass]
public class CSVFileHelper
{
    private const string LangTablePath = App.ConfigRoot + "language.csv";

    /// <summary>
    /// The ids in table order; empty when the table is missing.
    /// </summary>
    public static List<string> GetAllIDs()
    {
        List<string> ids = new List<string>();
        string text = Helper.ReadAllTextFS(LangTablePath);
        if (text == null)
            return ids;

        string[] lines = StringUtils.StripBOM(text).Split('\n');
        for (int i = 1; i < lines.Length; ++i)
        {
            string line = lines[i].TrimEnd('\r');
            if (line.Length == 0)
                continue;
            int comma = line.IndexOf(',');
            ids.Add(comma < 0 ? line : line.Substring(0, comma));
        }
        return ids;
    }
}
