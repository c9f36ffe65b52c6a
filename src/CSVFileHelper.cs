using System.Collections.Generic;
using Sylania;
using Sylania.Assets;
using SLua;

/// <summary>
/// Reads the language table through the file system: a CSV whose first line is the header,
/// whose first field is the string id and whose second field is its text.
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
        foreach (string[] fields in ReadRows())
            ids.Add(fields[0]);
        return ids;
    }

    /// <summary>
    /// The text of each id (empty when the row has none); empty when the table is missing.
    /// </summary>
    [DoNotToLua]
    public static Dictionary<string, string> GetAllTexts()
    {
        Dictionary<string, string> texts = new Dictionary<string, string>();
        foreach (string[] fields in ReadRows())
            texts[fields[0]] = fields.Length > 1 ? fields[1] : string.Empty;
        return texts;
    }

    /// <summary>
    /// The fields of each row below the header, blank lines left out; none when the table is missing.
    /// </summary>
    private static IEnumerable<string[]> ReadRows()
    {
        string text = Helper.ReadAllTextFS(LangTablePath);
        if (text == null)
            yield break;

        string[] lines = StringUtils.StripBOM(text).Split('\n');
        for (int i = 1; i < lines.Length; ++i)
        {
            string line = lines[i].TrimEnd('\r');
            if (line.Length != 0)
                yield return line.Split(',');
        }
    }
}
