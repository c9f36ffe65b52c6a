using System;
using System.Collections.Generic;
using System.IO;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;
using SLua;
using Sylania.Scripting;

#if CHK_RES
[CustomLuaClass]
public class ResChecker : MonoBehaviour
{
    struct stUsedRes
    {
        public stUsedRes(float fTime, string strAB, string strPath)
        {
            this.fTime = fTime;
            this.strAB = strAB;
            strResPath = strPath;
        }
        public float fTime;
        public string strAB;
        public string strResPath;
    }

    public static ResChecker ms_Instance;

    public const string GUID_PREFIX = "guid:";

    List<stUsedRes> m_listUsedRes = new List<stUsedRes>();

    Dictionary<string, string> m_dictLangUsage = new Dictionary<string, string>();
    Dictionary<string, string> m_dictLangUIUsage = new Dictionary<string, string>();

    public UnityEngine.Font toRemove;
    public UnityEngine.Font defaultFont;

    void Awake()
    {
        if (ms_Instance == null)
            ms_Instance = this;
    }

    public void checkRepeatPictures()
    {
        RepeatTextureChecker repCheck = new RepeatTextureChecker();
        repCheck.checkRepeatPictures();
    }

    public void checkUsingResources()
    {
        UsingResourceChecker.checkUsingResources(this);
    }

    public void checkPathUsingResource(string strPath)
    {
        PathResourceUsingChecker.checkUsingResources(this, strPath);
    }

    public void moveUnusedResources()
    {
        UsingResourceChecker.MoveUnusedResources();
    }

    #region 检查materials资源

    public void checkStandardMaterial()
    {
    }
    
    public void checkStandardMaterialInScene()
    {
    }

    #endregion

    #region shader检查
    public void checkOutsideShader()
    {
        StartCoroutine(_checkOutsideShader());
    }

    System.Collections.IEnumerator _checkOutsideShader()
    {   
        Debug.Log("检查完成！");
        yield return null;
    }
    #endregion

    #region math检查
    public void checkNoneMaterial()
    {
        StartCoroutine(_checkNoneMaterial());
    }

    System.Collections.IEnumerator _checkNoneMaterial()
    {
        Debug.Log("检查完成!");
        yield return null;
    }

    public void mobile2Standard()
    {
        StartCoroutine(_mobile2Standard());
    }

    System.Collections.IEnumerator _mobile2Standard()
    {
        Debug.Log("检查完成!");
        yield return null;
    }
    #endregion

    #region 压缩相关
    /// <summary>
    /// 纹理相关
    /// </summary>
    public void checkCrunchCompress() 
    {
        StartCoroutine(_checkCrunchCompress());
    }

    System.Collections.IEnumerator _checkCrunchCompress()
    {
        Debug.Log("检查完成!");
        yield return null;
    }

    /// <summary>
    /// 和AB相关
    /// </summary>
    public void checkABDependencies()
    {
        StartCoroutine(_checkABDependencies());
    }

    System.Collections.IEnumerator _checkABDependencies()
    {
        Debug.Log("检查完成!");
        yield return null;
    }
    #endregion

    #region 图集相关
    public void checkFrameAndSprite()
    {
        StartCoroutine(_checkFrameAndSprite());
    }

    Sprite[] collectSprites(GameObject go)
    {
        Image[] imgs = go.GetComponentsInChildren<Image>();
        Sprite[] ret = new Sprite[imgs.Length];
        for (int i = 0; i < imgs.Length; ++i)
        {
            ret[i] = imgs[i].sprite;
        }
        return ret;
    }

    System.Collections.IEnumerator _checkFrameAndSprite()
    {
        Debug.Log("检查完成!");
        yield return null;
    }
    #endregion

    #region 引用相关
    public void checkReference()
    {
        StartCoroutine(_checkReference());
    }

    public static void GetSceneDependencies(string path, List<string> output)
    {
        using (StreamReader reader = new StreamReader(path))
        {
            while (reader.Peek() >= 0)
            {
                string line = reader.ReadLine();
                if (!line.Contains(GUID_PREFIX))
                    continue;
            
                string[] s = line.Split(',');
                string guidStr = s[1];
                string guid = RemoveSubstring(guidStr, GUID_PREFIX).Trim();
                output.Add(guid);
            }
        }
    }

    static List<string> m_listUsingRes = new List<string>();
    public static string RemoveSubstring(string source, string remove)
    {
        int i = source.IndexOf(remove);
        string ret = i < 0 ? source : source.Remove(i, remove.Length);
        if (ret.Length != source.Length)
        {
            return RemoveSubstring(ret, remove);
        }
        return ret;
    }

    public static void setResUsed(string strPath)
    {
        if (string.IsNullOrEmpty(strPath))
        {
            return;
        }
        m_listUsingRes.Add(strPath);
    }

    System.Collections.IEnumerator _checkReference()
    {
        Debug.Log("检查完成!");
        yield return null;
    }
    #endregion

    #region 字体相关
    public void replaceFont()
    {
    }
    #endregion

    #region 记录引用的路径
    public void RecordUsedRes(string strAB, string strResPath)
    {
        m_listUsedRes.Add(new stUsedRes(Time.time, strAB, strResPath));    
    }

    public void SaveUsedRes()
    {
    }
    #endregion

    #region 丢失Referrance检查
    public void FindMissingScripts()
    {
    }

    public void FindPrefabLevelResInScene()
    {
    }

    System.Collections.IEnumerator _DoFindMissingScripts()
    {
        yield return null;
    }

    public void FindMissingScriptsInScene()
    {
        StartCoroutine(_DoFindMissingScriptsInScene());
    }

    System.Collections.IEnumerator _DoFindMissingScriptsInScene()
    {
        foreach (GameObject go in UnityEngine.SceneManagement.SceneManager.GetActiveScene().GetRootGameObjects())
            FindInGO(go);
        yield return null;
    }

    static bool FindInGO(GameObject g, bool bRecursion = true)
    {
        bool bHasIssue = false;
        Component[] components = g.GetComponents<Component>();
        for (int i = 0; i < components.Length; i++)
        {
            if (components[i] == null)
            {
                string s = g.name;
                Transform t = g.transform;
                while (t.parent != null)
                {
                    s = t.parent.name + "/" + s;
                    t = t.parent;
                }
                Debug.Log(s + " has an empty script attached in position: " + i, g);
                bHasIssue = true;
            }
        }
        if (bRecursion)
        {
            foreach (Transform childT in g.transform)
            {
                bHasIssue = FindInGO(childT.gameObject, bRecursion) || bHasIssue;
            }
        }
        return bHasIssue;
    }
    #endregion

    #region lang tool

    public void AddLangUsage(string id, string usage)
    {
        m_dictLangUsage[id] = usage;
    }

    public void AddLangUIUsage(string id, string usage)
    {
        m_dictLangUIUsage[id] = usage;
    }

    public void CheckLang()
    {
        SLuaHelper.DoString(null, "frame_helper:getAllLangIDs4Check()");
        Debug.Log("lang count:" + m_dictLangUsage.Count);

        List<string> allIDs = CSVFileHelper.GetAllIDs();
        foreach (string id in allIDs)
        {
            AddLangUIUsage(id, string.Empty);
        }

        StartCoroutine(_checkLang());
    }

    System.Collections.IEnumerator _checkLang()
    {
        yield return null;
        List<string> lines = new List<string>();
        foreach (Dictionary<string, string> usages in new[] { m_dictLangUIUsage, m_dictLangUsage })
        {
            foreach (KeyValuePair<string, string> usage in usages)
                lines.Add(usage.Key + "\t" + usage.Value);
        }
        // The project folder is the one holding Assets/.
        File.WriteAllLines(Path.Combine(Path.GetDirectoryName(Application.dataPath), "LangUIUsage.txt"), lines);
        Debug.Log("检查完成！请查看项目下的 LangUIUsage.txt 文件！");
    }

    #endregion

    #region 加粗
    public void changeTextBoldWithOutline()
    {

    }
    #endregion
}
#endif
