/*
 * Tracks which art assets count as used: checkUsingResources stores the MonoBehaviour, empties the
 * shared static collections and then runs a Lua helper script, while setResUsed fills a path-keyed
 * set that IsResUsed queries.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;
using Sylania.Scripting;

[CustomLuaClass]
public class UsingResourceChecker
{
    static MonoBehaviour m_MB;

    static Queue<stResInfo> m_queRawRes = new Queue<stResInfo>();
    static Dictionary<string, stResInfo> m_dictUsedRes = new Dictionary<string, stResInfo>();
    static List<string> m_listLostRes = new List<string>();

    public static void checkUsingResources(MonoBehaviour mb)
    {
        m_MB = mb;
        // Clearing happens before the script runs, so a repeated check starts empty and entries
        // recorded during the run are kept.
        m_queRawRes.Clear();
        m_dictUsedRes.Clear();
        m_listLostRes.Clear();

        SLuaHelper.DoFile("helper/usingResourceChecker.lua");
    }

    public static void setResUsed(string path, int type)
    {
        // Repeated calls for one path overwrite its entry, so each path appears once; for example
        // "Assets/Arts/ui/bg.png" is recorded, but "Assets/Arts/icon/a.png" is skipped.
        if (IsCareRes(path))
            m_dictUsedRes[path] = new stResInfo(path, null, (EResType)type, true);
    }

    internal static bool IsResUsed(string path)
    {
        return m_dictUsedRes.ContainsKey(path);
    }

    public static void DoCheck()
    {
    }

    static System.Collections.IEnumerator CheckCoroutine()
    {
        yield return null;
    }

    public static bool IsCareRes(string path)
    {
        return path.Contains("Assets/Arts") && path.Contains(".") && !path.Contains("/icon/");
    }

    private enum EResType
    {
        /// <summary>
        /// Numbering starts at 1, so the integer type values 1 to 6 passed to setResUsed map to
        /// these members in order.
        /// </summary>
        Texture = 1,
        ModelPrefab,
        VFXPrefab,//粒子预设
        Material,
        Shader,
        Animation,
    }

    private class stResInfo
    {
        public stResInfo(string path, string guid, EResType eType, bool bIsUsed)
        {
            strPath = path;
            strGuid = guid;
            this.eType = eType;
            this.bIsUsed = bIsUsed;
        }
        public string strPath;
        public string strGuid;
        public EResType eType;
        public bool bIsUsed;
        public List<string> dependencies = new List<string>();
    }

    public static void MoveUnusedResources()
    {
    }
    
    static System.Collections.IEnumerator MoveUnusedResCoroutine()
    {
        yield return null;
    }
}
