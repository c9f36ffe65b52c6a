/*
 * Supplies localized UI text from a shared key-to-text table. Static lookups fill #VALUEn#
 * placeholders and pass the result through DirtyWordManager.FilterAndReplace. The component writes
 * text into a Text on the same object, and its Start fills that Text from the table only when
 * needAssign is set.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

[ExecuteInEditMode]
public class NativeText : MonoBehaviour {
	// Id -> text, filled from the language table (CSVFileHelper) once the app opens core.zip.
	public static Dictionary<string,string> Values;
	public string nativeId;
	public bool needAssign = false;

	public void SetText(string str) {
        // In debug mode every table entry is scanned to log which key, if any, produced this
        // string; the text is set either way.
        if(GameEntry.isDebug) {
            bool nativeTextFound = false;
            foreach (var item in Values) {
                if (item.Value.Equals(str)) {
                    Debug.Log("SetNative:" + item.Key + "," + str);
                    nativeTextFound = true;
                    break;
                }
            }
            if(!nativeTextFound)  {
                Debug.Log("SetNative:Not Native Record," + str);
            }
        }
		Text text = GetComponent<Text>();
		if(text != null)
			text.text = str;
	}
	
    public static string GetLangStr(string key, params string[] datas)
    {
        // In debug mode a missing key that starts with # is returned raw, skipping placeholder
        // substitution and word filtering.
        if(GameEntry.isDebug && !string.IsNullOrEmpty(key) && key.StartsWith("#") && !Values.ContainsKey(key))
        {
            return key;
        }
        return DirtyWordManager.FilterAndReplace(ConvertString(Values.ContainsKey(key)?Values[key]:key, datas));
    }
    public static string GetLangStrMultiLine(string key, params string[] datas)
    {
        if (GameEntry.isDebug && !Values.ContainsKey(key))
        {
            return key;
        }
        return DirtyWordManager.FilterAndReplace(ConvertString(Values.ContainsKey(key) ? Values[key] : key, datas));
    }
    private static string ConvertString(string str, string[] datas)
    {
        if (!string.IsNullOrEmpty(str))
        {
            // Placeholders are 1-based: datas[0] replaces #VALUE1#, so "Level #VALUE1#" with {"5"}
            // becomes "Level 5". Null or empty text is returned unchanged.
            for (int i = 0; i < datas.Length; i++)
            {
                str = str.Replace("#VALUE" + (i + 1) + "#", datas[i]);
            }
        }
        return str;
    }

	private void Start()
	{
		if(!needAssign)
			return;
		if(nativeId != "")
		{
			Text text = GetComponent<Text>();
			// When a Text is present, the Values indexer throws if nativeId is not a key.
			if(text != null)
				text.text = Values[nativeId];
			else
				LogSystem.Error("##NativeText 脚本挂载节点上没有用于显示的Text组件:",transform);
		}
	}
}
