/*
 * Static helpers exposed to Lua: UI hit tests at a screen point, a layer-mask builder, and a
 * seedable pseudo-random generator. The generator's state is the pair m_z and m_w, shared across
 * all calls, so RandomSeed with the same values repeats the same sequence of uints and doubles.
 */
using Sylania;
using Sylania.Scripting;
using SLua;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

[CustomLuaClass]
public class RTSHelper
{
    private static uint m_z = 1;
    private static uint m_w = 1;

    public static bool IsPointerOverUI(int x, int y)
    {
        Vector2 pos = new Vector2(x, y);
        // Casts through every raycaster in EventSystem.current, so it needs an active event
        // system.
        PointerEventData data = new PointerEventData(EventSystem.current);
        data.pressPosition = pos;
        data.position = pos;

        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(data, results);

        return results.Count > 0;

    }

    public static void LogAllLoadFiles()
    {
        SLuaHelper.ms_bLogAllLoadFiles = true;
    }

    public static int GetLayerMask(int iLayer0, int iLayer1)
    {
        // A negative iLayer1 gives a single-layer mask; layers 8 and 9 give 256 + 512 = 768.
        int ret = (1 << iLayer0);
        if (iLayer1 >= 0)
        {
            ret += ( 1 << iLayer1);
        }

        return ret;
    }

    // 随机数种子
    public static void RandomSeed(uint z, uint w)
    {
        m_z = z;
        m_w = w;
    }

    // Returns unsigned int in [0,4294967295]
    public static uint RandomUint()   // replacement for system's rand()
    {
        // Each half multiplies its low 16 bits and adds its high 16 bits as the carry, with uint
        // arithmetic wrapping; the result shifts m_z up 16 bits and adds m_w.
        m_z = 36969 * (m_z & 65535) + (m_z >> 16);
        m_w = 18000 * (m_w & 65535) + (m_w >> 16);
        return (m_z << 16) + m_w;  /* 32-bit result */
    }

    // Returns unsigned integer in [min, max)
    public static uint RandomUintInRange(uint min, uint max)
    {
        // The modulo keeps results below max: with min 10 and max 15, the result is 10 + r % 5, so
        // 10..14.
        return min + RandomUint() % (max - min);
    }

    // Returns double in (0,1)
    public static double RandomDouble()
    {
        uint a = RandomUint();
        // Adding 1 keeps zero out of range, and even at a = 4294967295 the product stays just
        // below 1.
        return (a + 1.0) * 2.328306435454494e-10;
    }

    // Returns double in (min,max)
    public static double RandomDoubleInRange(double min, double max)
    {
        return RandomDouble() * (max-min) + min;
    }

    public static AnimationCurve GetAnimationCurve(string strPath)
    {
        return null;
    }

    // 检测某个具体名字的UI是否被点击
    public static bool IsPointerObj(int x, int y, string name)
    {
        Vector2 pos = new Vector2(x, y);
        PointerEventData data = new PointerEventData(EventSystem.current);
        data.pressPosition = pos;
        data.position = pos;

        List<RaycastResult> results = new List<RaycastResult>();
        EventSystem.current.RaycastAll(data, results);

        for (int i = 0; i < results.Count; ++i)
        {
            // Compares against every hit, not only the topmost one, so a named object behind other
            // UI still counts.
            if(name == results[i].gameObject.name)
            {
                return true;
            }
        }

        return false;
    }

}
