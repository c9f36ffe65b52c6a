using System.IO;
using UnityEngine;

/// <summary>
/// The resources under one project folder (e.g. "Assets/Arts/UI") that the scripts do not use:
/// UsingResourceChecker's script reports the used ones, and every other file the checker cares
/// about is logged as unused.
/// </summary>
public static class PathResourceUsingChecker
{
    public static void checkUsingResources(MonoBehaviour mb, string path)
    {
        UsingResourceChecker.checkUsingResources(mb);

        // The project folder is the one holding Assets/.
        string root = Path.GetDirectoryName(Application.dataPath);
        string[] files = Directory.GetFiles(Path.Combine(root, path), "*", SearchOption.AllDirectories);
        System.Array.Sort(files);
        int count = 0;
        foreach (string file in files)
        {
            string assetPath = file.Substring(root.Length + 1).Replace('\\', '/');
            if (assetPath.EndsWith(".meta") || !UsingResourceChecker.IsCareRes(assetPath) || UsingResourceChecker.IsResUsed(assetPath))
                continue;
            Debug.Log("unused resource: " + assetPath);
            count++;
        }
        Debug.LogFormat("{0} unused resources in {1}", count, path);
    }
}
