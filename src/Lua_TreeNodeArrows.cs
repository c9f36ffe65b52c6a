/*
 * Binds the arrow-drawing graphic TreeNodeArrows for Lua. The usual flow is: AddNodeData for each
 * shape, then Excute to request a mesh rebuild, and ClearArrow to empty it. Cull hides or shows
 * the renderer against a clip rectangle. Each wrapper reads self from slot 1 and its arguments
 * from slot 2 onward, returns true, and reports exceptions through error. mainTexture is exposed
 * read-only, and the metatable uses MaskableGraphic as the parent type.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;

[UnityEngine.Scripting.Preserve]
public class Lua_TreeNodeArrows : LuaObject
{
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetArrows(IntPtr l)
    {
        try
        {
            var self = (TreeNodeArrows)checkSelf(l);
            List<stArrow> arrows;
            checkType<List<stArrow>>(l, 2, out arrows);
            self.SetArrows(arrows);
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
    public static int AddNodeData(IntPtr l)
    {
        try
        {
            var self = (TreeNodeArrows)checkSelf(l);
            Vector2[] vertexes;
            // The vertexes and uv arrays are used in parallel. If uv is shorter than vertexes, the
            // next rebuild fails, logs the error, and leaves the mesh empty.
            checkArray<Vector2>(l, 2, out vertexes);
            Vector2[] uv;
            checkArray<Vector2>(l, 3, out uv);
            Vector2 offsetCenterFinal;
            checkType(l, 4, out offsetCenterFinal);
            Color color;
            checkType(l, 5, out color);
            // Only four arguments are passed, so horizontalQuadCount and HalfQuadCount keep their
            // default of 1. The node is stored, but nothing is drawn until Excute.
            self.AddNodeData(vertexes, uv, offsetCenterFinal, color);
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
    public static int Excute(IntPtr l)
    {
        try
        {
            var self = (TreeNodeArrows)checkSelf(l);
            // Marks the vertices dirty, so Unity calls OnPopulateMesh at the next canvas rebuild.
            self.Excute();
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
    public static int ClearArrow(IntPtr l)
    {
        try
        {
            var self = (TreeNodeArrows)checkSelf(l);
            // Drops the nodes along with the index and vertex buffers, so the next rebuild draws
            // nothing.
            self.ClearArrow();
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
    public static int Cull(IntPtr l)
    {
        try
        {
            var self = (TreeNodeArrows)checkSelf(l);
            Rect clipRect;
            // Rect is a struct, so it is read with checkValueType.
            checkValueType<Rect>(l, 2, out clipRect);
            bool validRect;
            checkType(l, 3, out validRect);
            // Example: with validRect false, the renderer is culled whatever the rectangle. With
            // validRect true and no canvas bounds stored, it is not culled.
            self.Cull(clipRect, validRect);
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
    public static int get_mainTexture(IntPtr l)
    {
        try
        {
            var self = (TreeNodeArrows)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.mainTexture);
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
        getTypeTable(l, "TreeNodeArrows");
        addMember(l, SetArrows);
        addMember(l, AddNodeData);
        addMember(l, Excute);
        addMember(l, ClearArrow);
        addMember(l, Cull);
        // A null setter makes mainTexture read-only from Lua.
        addMember(l, "mainTexture", get_mainTexture, null, true);
        createTypeMetatable(l, null, typeof(TreeNodeArrows), typeof(UnityEngine.UI.MaskableGraphic));
    }
}
