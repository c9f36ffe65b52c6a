using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

#if CHK_RES

/// <summary>
/// 图片重复检测-1：找出文件完全相等的图片
/// </summary>
public class RepeatTextureChecker
{
    Dictionary<long, pictureInfo> m_dictPics = new Dictionary<long, pictureInfo>();

    void Start()
    {

    }

    void Update()
    {
    }

    public void checkRepeatPictures()
    {
        m_dictPics.Clear();
        string[] files = Directory.GetFiles(Application.dataPath, "*", SearchOption.AllDirectories);
        Array.Sort(files);
        foreach (string file in files)
        {
            if (!IsTexture(file))
                continue;
            pictureInfo info = GenPictureInfo(file);
            pictureInfo first;
            if (m_dictPics.TryGetValue(info.hashValue, out first))
                first.Attach(info);
            else
                m_dictPics[info.hashValue] = info;
        }
        foreach (var kv in m_dictPics)
        {
            if (kv.Value.next != null)
                Debug.Log(kv.Value.Print("repeat pictures:\n"));
        }
    }

    public class pictureInfo
    {
        public string path;
        public long hashValue;
        public long fileLength;
        public pictureInfo next;
        public pictureInfo()
        {
        }

        public void Attach(pictureInfo info)
        {
            if (next == null)
            {
                next = info;
                return;
            }
            next.Attach(info);
        }

        public string Print(string strLog)
        {
            strLog = strLog + path;
            strLog = strLog + "[" + fileLength.ToString() + "]";
            strLog = strLog + "\n";
            if (next != null)
            {
                strLog = next.Print(strLog);
            }
            return strLog;
        }
    }

    static pictureInfo GenPictureInfo(string strPath)
    {
        pictureInfo info = new pictureInfo();
        info.path = strPath;
        FileStream fs = File.OpenRead(strPath);
        info.fileLength = fs.Length;
        int cNum = 31;
        int skipLen = (int)info.fileLength / cNum;

        long byteSum = 0;
        for (int i = 0; i < cNum; ++i)
        {
            int iCurrentPos = skipLen * (i + 1);
            fs.Seek(iCurrentPos, SeekOrigin.Begin);
            byteSum += fs.ReadByte();
        }
        info.hashValue = (info.fileLength << 16) + byteSum;
        fs.Close();
        return info;
    }

    static bool IsTexture(string _path)
    {
        string path = _path.ToLower();
        if (path.EndsWith(".png") || path.EndsWith(".psd") || path.EndsWith(".tga") || path.EndsWith(".jpg"))
        {
            return true;
        }
        return false;
    }
}
#endif
