/*
 * Binds the static helpers of TransformTool for Lua. Unlike instance wrappers, the _s functions
 * take their arguments from stack slot 1 onward, because there is no self. constructor returns
 * true and a new TransformTool instance. reg passes constructor when creating the metatable and
 * gives no parent type, so Lua can create the plain class directly.
 */
using System;
using SLua;

[UnityEngine.Scripting.Preserve]
public class Lua_TransformTool : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int constructor(IntPtr l)
    {
        try
        {
            var tool = new TransformTool();
            pushValue(l, true);
            pushValue(l, tool);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetChildLayer_s(IntPtr l)
    {
        try
        {
            UnityEngine.Transform root;
            checkType<UnityEngine.Transform>(l, 1, out root);
            string layerName;
            checkType(l, 2, out layerName);
            // Only descendants of root take the layer, not root itself.
            TransformTool.SetChildLayer(root, layerName);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int FindObjectByPath_s(IntPtr l)
    {
        try
        {
            UnityEngine.Transform init;
            checkType<UnityEngine.Transform>(l, 1, out init);
            string name;
            checkType(l, 2, out name);
            // Searches depth-first by exact name and pushes nil after true when nothing matches.
            // The string is compared whole and is not split into path segments.
            UnityEngine.Transform found = TransformTool.FindObjectByPath(init, name);
            pushValue(l, true);
            pushValue(l, found);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [UnityEngine.Scripting.Preserve]
    public static void reg(IntPtr l)
    {
        getTypeTable(l, "TransformTool");
        addMember(l, SetChildLayer_s);
        addMember(l, FindObjectByPath_s);
        createTypeMetatable(l, constructor, typeof(TransformTool));
    }
}
