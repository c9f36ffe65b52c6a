/*
 * Exposes UnityEngine.GameObject to Lua through SLua. Each static callback takes the Lua state,
 * reads its arguments off the stack, calls the matching GameObject member or a TransformExtensions
 * helper, and pushes the results back. Every callback pushes true before any return value and
 * returns the number of values it pushed. A failed overload match instead pushes false plus a
 * message, and a caught exception is handed to error, so callers can tell the three outcomes
 * apart. Instance callbacks read the object from slot 1 with checkSelf and their arguments from
 * slot 2 onward, while the _s callbacks have no self and start at slot 1. reg builds the Lua type
 * table that binds all of these names, the properties and the constructor, and it must run before
 * Lua can use any of them.
 */
using System;
using System.Collections.Generic;
using SLua;
using UnityEngine;

/// <summary>
/// Preserve keeps Unity's code stripping from removing this class, since its callbacks are reached
/// only through delegates registered at runtime and not through direct calls.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_UnityEngine_GameObject : LuaObject
{
    /// <summary>
    /// Runs when Lua constructs a GameObject through the type's metatable. Slot 1 is never read but
    /// still counts toward argc, so user arguments begin at slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int constructor(IntPtr l)
    {
        try
        {
            // argc is the full stack height, which includes slot 1; a call with just a name
            // therefore gives argc 2, not 1.
            int argc = LuaDLL.lua_gettop(l);
            GameObject created;
            // Each argc from 1 up has a branch, and every argument after the name is taken as a
            // component type, so none is silently dropped.
            if (argc == 2)
            {
                string name;
                checkType(l, 2, out name);
                created = new GameObject(name);
                pushValue(l, true);
                pushValue(l, created);
                return 2;
            }
            // argc 1 means nothing was passed beyond slot 1, so the parameterless GameObject
            // constructor is used.
            if (argc == 1)
            {
                created = new GameObject();
                pushValue(l, true);
                pushValue(l, created);
                return 2;
            }
            // The component types are read from slot 3 onward as params, so argc is 2 plus the
            // number of types passed.
            if (argc >= 3)
            {
                string name;
                checkType(l, 2, out name);
                Type[] components;
                // Example: constructing with a name and two component types gives argc 4, and
                // checkParams gathers slots 3 and 4 into a two-element Type array.
                checkParams<Type>(l, 3, out components);
                created = new GameObject(name, components);
                pushValue(l, true);
                pushValue(l, created);
                return 2;
            }
            // Only an empty stack, argc 0, gets here, and it is reported through error rather than
            // through the false-plus-message pair that the method callbacks use.
            return error(l, "New object failed.");
        }
        catch (Exception e)
        {
            // Any exception from argument conversion or from Unity is passed to error, whose
            // return value becomes the callback's result count, so no exception leaves the
            // callback.
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetComponent(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // The string overload is tried first and the Type overload second; the two matchType
            // checks compare slot 2 against different types, so only one of them can pick the
            // call.
            if (matchType(l, argc, 2, typeof(string)))
            {
                GameObject self = (GameObject)checkSelf(l);
                string typeName;
                checkType(l, 2, out typeName);
                // Unity's GetComponent returns null when no component of that type name is
                // attached, and that null is pushed as the second value after true.
                Component component = self.GetComponent(typeName);
                pushValue(l, true);
                pushValue(l, component);
                return 2;
            }
            if (matchType(l, argc, 2, typeof(Type)))
            {
                GameObject self = (GameObject)checkSelf(l);
                Type type;
                checkType(l, 2, out type);
                Component component = self.GetComponent(type);
                pushValue(l, true);
                pushValue(l, component);
                return 2;
            }
            // Reached when slot 2 matched neither string nor Type. Returning 2 counts both the
            // false flag and the message string.
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function GetComponent to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetComponentInChildren(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // argc 2 is self plus a Type; argc 3 adds the includeInactive flag read from slot 3.
            if (argc == 2)
            {
                GameObject self = (GameObject)checkSelf(l);
                Type type;
                checkType(l, 2, out type);
                Component component = self.GetComponentInChildren(type);
                pushValue(l, true);
                pushValue(l, component);
                return 2;
            }
            // The three-value form passes includeInactive straight to Unity, so inactive children
            // are searched only when Lua passes true.
            if (argc == 3)
            {
                GameObject self = (GameObject)checkSelf(l);
                Type type;
                checkType(l, 2, out type);
                bool includeInactive;
                checkType(l, 3, out includeInactive);
                Component component = self.GetComponentInChildren(type, includeInactive);
                pushValue(l, true);
                pushValue(l, component);
                return 2;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function GetComponentInChildren to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetComponentInParent(IntPtr l)
    {
        try
        {
            // Unlike the overloaded callbacks, this one checks no argument count. Slot 2 is always
            // read as a Type, and any values beyond it are ignored.
            GameObject self = (GameObject)checkSelf(l);
            Type type;
            checkType(l, 2, out type);
            Component component = self.GetComponentInParent(type);
            pushValue(l, true);
            pushValue(l, component);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetComponents(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // With argc 2 Unity allocates and returns a new array, which is pushed as the result.
            if (argc == 2)
            {
                GameObject self = (GameObject)checkSelf(l);
                Type type;
                checkType(l, 2, out type);
                Component[] components = self.GetComponents(type);
                pushValue(l, true);
                pushValue(l, components);
                return 2;
            }
            // The three-value form fills the list obtained from slot 3 instead of returning an
            // array, so only the success flag is pushed and the count is 1.
            if (argc == 3)
            {
                GameObject self = (GameObject)checkSelf(l);
                Type type;
                checkType(l, 2, out type);
                List<Component> results;
                // checkType<List<Component>> supplies the list object that Unity's GetComponents
                // writes its matches into.
                checkType<List<Component>>(l, 3, out results);
                self.GetComponents(type, results);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function GetComponents to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetComponentsInChildren(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // Uses the same argc split as GetComponentInChildren: 2 for a type alone, 3 for a type
            // plus includeInactive. The whole array is pushed as one value.
            if (argc == 2)
            {
                GameObject self = (GameObject)checkSelf(l);
                Type type;
                checkType(l, 2, out type);
                Component[] components = self.GetComponentsInChildren(type);
                pushValue(l, true);
                pushValue(l, components);
                return 2;
            }
            if (argc == 3)
            {
                GameObject self = (GameObject)checkSelf(l);
                Type type;
                checkType(l, 2, out type);
                bool includeInactive;
                checkType(l, 3, out includeInactive);
                Component[] components = self.GetComponentsInChildren(type, includeInactive);
                pushValue(l, true);
                pushValue(l, components);
                return 2;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function GetComponentsInChildren to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int GetComponentsInParent(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // Follows the same two-or-three argc rule, with the parent search done by Unity's
            // GetComponentsInParent.
            if (argc == 2)
            {
                GameObject self = (GameObject)checkSelf(l);
                Type type;
                checkType(l, 2, out type);
                Component[] components = self.GetComponentsInParent(type);
                pushValue(l, true);
                pushValue(l, components);
                return 2;
            }
            if (argc == 3)
            {
                GameObject self = (GameObject)checkSelf(l);
                Type type;
                checkType(l, 2, out type);
                bool includeInactive;
                checkType(l, 3, out includeInactive);
                Component[] components = self.GetComponentsInParent(type, includeInactive);
                pushValue(l, true);
                pushValue(l, components);
                return 2;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function GetComponentsInParent to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetActive(IntPtr l)
    {
        try
        {
            // No argc check is made. Only the success flag is pushed, since GameObject.SetActive
            // returns nothing.
            GameObject self = (GameObject)checkSelf(l);
            bool value;
            checkType(l, 2, out value);
            self.SetActive(value);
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
    public static int CompareTag(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            string tag;
            checkType(l, 2, out tag);
            // Unlike most setters here, two values are returned: the success flag and the bool
            // from CompareTag.
            bool matches = self.CompareTag(tag);
            pushValue(l, true);
            pushValue(l, matches);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SendMessageUpwards(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // argc 2 means only the method name was given. No type test is needed, since just one
            // overload takes a single argument.
            if (argc == 2)
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                self.SendMessageUpwards(methodName);
                pushValue(l, true);
                return 1;
            }
            // The SendMessageOptions test comes before the object test, so a three-value call
            // whose slot 3 fits both goes to the options overload. Swapping the two checks would
            // route it to the object overload instead.
            if (matchType(l, argc, 2, typeof(string), typeof(SendMessageOptions)))
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                SendMessageOptions options;
                checkEnum<SendMessageOptions>(l, 3, out options);
                self.SendMessageUpwards(methodName, options);
                pushValue(l, true);
                return 1;
            }
            if (matchType(l, argc, 2, typeof(string), typeof(object)))
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                object value;
                checkType<object>(l, 3, out value);
                self.SendMessageUpwards(methodName, value);
                pushValue(l, true);
                return 1;
            }
            // With argc 4 no type test is done. Slot 3 is taken as any object and slot 4 is
            // converted to SendMessageOptions by checkEnum.
            if (argc == 4)
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                object value;
                checkType<object>(l, 3, out value);
                SendMessageOptions options;
                checkEnum<SendMessageOptions>(l, 4, out options);
                self.SendMessageUpwards(methodName, value, options);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function SendMessageUpwards to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SendMessage(IntPtr l)
    {
        try
        {
            // Uses the same four-way dispatch as SendMessageUpwards: name alone, name with
            // options, name with a value, then all three. For obj:SendMessage('Ping') argc is 2,
            // self plus the name.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                self.SendMessage(methodName);
                pushValue(l, true);
                return 1;
            }
            if (matchType(l, argc, 2, typeof(string), typeof(SendMessageOptions)))
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                SendMessageOptions options;
                checkEnum<SendMessageOptions>(l, 3, out options);
                self.SendMessage(methodName, options);
                pushValue(l, true);
                return 1;
            }
            if (matchType(l, argc, 2, typeof(string), typeof(object)))
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                object value;
                checkType<object>(l, 3, out value);
                self.SendMessage(methodName, value);
                pushValue(l, true);
                return 1;
            }
            if (argc == 4)
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                object value;
                checkType<object>(l, 3, out value);
                SendMessageOptions options;
                checkEnum<SendMessageOptions>(l, 4, out options);
                self.SendMessage(methodName, value, options);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function SendMessage to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int BroadcastMessage(IntPtr l)
    {
        try
        {
            // Uses the same dispatch order as SendMessage, so the options-before-object rule also
            // decides three-value calls here.
            int argc = LuaDLL.lua_gettop(l);
            if (argc == 2)
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                self.BroadcastMessage(methodName);
                pushValue(l, true);
                return 1;
            }
            if (matchType(l, argc, 2, typeof(string), typeof(SendMessageOptions)))
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                SendMessageOptions options;
                checkEnum<SendMessageOptions>(l, 3, out options);
                self.BroadcastMessage(methodName, options);
                pushValue(l, true);
                return 1;
            }
            if (matchType(l, argc, 2, typeof(string), typeof(object)))
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                object parameter;
                checkType<object>(l, 3, out parameter);
                self.BroadcastMessage(methodName, parameter);
                pushValue(l, true);
                return 1;
            }
            if (argc == 4)
            {
                GameObject self = (GameObject)checkSelf(l);
                string methodName;
                checkType(l, 2, out methodName);
                object parameter;
                checkType<object>(l, 3, out parameter);
                SendMessageOptions options;
                checkEnum<SendMessageOptions>(l, 4, out options);
                self.BroadcastMessage(methodName, parameter, options);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function BroadcastMessage to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int AddComponent(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // The branches are chosen by argc alone: 1 is self with no type and 2 is self plus a
            // Type. Any other count gets the failure pair.
            if (argc == 1)
            {
                GameObject self = (GameObject)checkSelf(l);
                Component component = self.AddComponent<Component>();
                pushValue(l, true);
                pushValue(l, component);
                return 2;
            }
            // The Type from slot 2 is passed to Unity's AddComponent(Type), and the component it
            // returns is pushed as the second value.
            if (argc == 2)
            {
                GameObject self = (GameObject)checkSelf(l);
                Type type;
                checkType(l, 2, out type);
                Component component = self.AddComponent(type);
                pushValue(l, true);
                pushValue(l, component);
                return 2;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function AddComponent to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Thin forwarder to Sylania.TransformExtensions. Only the X and Z values are passed, and their
    /// order matches stack slots 2 and 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetPositionXZ(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            float x;
            checkType(l, 2, out x);
            float z;
            checkType(l, 3, out z);
            Sylania.TransformExtensions.SetPositionXZ(self, x, z);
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
    public static int SetPosition(IntPtr l)
    {
        try
        {
            // Slots 2, 3 and 4 map to x, y and z in that order, so obj:SetPosition(1, 2, 3) passes
            // x=1, y=2, z=3 to the helper.
            GameObject self = (GameObject)checkSelf(l);
            float x;
            checkType(l, 2, out x);
            float y;
            checkType(l, 3, out y);
            float z;
            checkType(l, 4, out z);
            Sylania.TransformExtensions.SetPosition(self, x, y, z);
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
    public static int FindTransform(IntPtr l)
    {
        try
        {
            // The path string reaches the helper unchanged, and whatever Transform it returns is
            // pushed as the second value.
            GameObject self = (GameObject)checkSelf(l);
            string path;
            checkType(l, 2, out path);
            Transform found = Sylania.TransformExtensions.FindTransform(self, path);
            pushValue(l, true);
            pushValue(l, found);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int CreateChildFromAsset(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            string assetPath;
            checkType(l, 2, out assetPath);
            string childName;
            checkType(l, 3, out childName);
            Action<GameObject> callback;
            // checkDelegate turns the value in slot 4 into an Action<GameObject> for the helper.
            // The child the helper returns is pushed right away, whenever the callback itself
            // runs.
            checkDelegate<Action<GameObject>>(l, 4, out callback);
            GameObject child = Sylania.TransformExtensions.CreateChildFromAsset(self, assetPath, childName, callback);
            pushValue(l, true);
            pushValue(l, child);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int CreateChild(IntPtr l)
    {
        try
        {
            // Takes a name from slot 2 and pushes the GameObject the helper returns, so Lua
            // receives the new child directly.
            GameObject self = (GameObject)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            GameObject child = Sylania.TransformExtensions.CreateChild(self, name);
            pushValue(l, true);
            pushValue(l, child);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int CreateRectChild(IntPtr l)
    {
        try
        {
            // Same shape as CreateChild, but routed to the helper's CreateRectChild.
            GameObject self = (GameObject)checkSelf(l);
            string name;
            checkType(l, 2, out name);
            GameObject child = Sylania.TransformExtensions.CreateRectChild(self, name);
            pushValue(l, true);
            pushValue(l, child);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Reset(IntPtr l)
    {
        try
        {
            // Only self is read; the helper gets no further arguments, and any extra stack values
            // are ignored.
            GameObject self = (GameObject)checkSelf(l);
            Sylania.TransformExtensions.Reset(self);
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
    public static int ScaleTo(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            float scale;
            // The single float from slot 2 is the only value given to the helper besides self.
            checkType(l, 2, out scale);
            Sylania.TransformExtensions.ScaleTo(self, scale);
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
    public static int SetText(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            int textId;
            // Slot 2 is read as an int here, while SetStringText reads a string. The two are kept
            // as separate names rather than one dispatched overload.
            checkType(l, 2, out textId);
            Sylania.TransformExtensions.SetText(self, textId);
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
    public static int SetStringText(IntPtr l)
    {
        try
        {
            // The string from slot 2 is passed as is to the helper, whose SetStringText is
            // distinct from the int-based SetText.
            GameObject self = (GameObject)checkSelf(l);
            string text;
            checkType(l, 2, out text);
            Sylania.TransformExtensions.SetStringText(self, text);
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
    public static int SetColor(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            Color color;
            // Slot 2 must convert to a UnityEngine.Color struct before the helper is called.
            checkType(l, 2, out color);
            Sylania.TransformExtensions.SetColor(self, color);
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
    public static int SetTextFontSize(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            int fontSize;
            checkType(l, 2, out fontSize);
            // The int from slot 2 is forwarded unchanged; no range is checked here.
            Sylania.TransformExtensions.SetTextFontSize(self, fontSize);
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
    public static int SetSliderValue(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            float value;
            checkType(l, 2, out value);
            // The float from slot 2 is forwarded unchanged, with no clamping done in this
            // callback.
            Sylania.TransformExtensions.SetSliderValue(self, value);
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
    public static int Play(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // The int-int overload is tested before the string-int one. The two differ only in
            // slot 2's type, and any other argument shape gets the failure pair.
            if (matchType(l, argc, 2, typeof(int), typeof(int)))
            {
                GameObject self = (GameObject)checkSelf(l);
                int animation;
                checkType(l, 2, out animation);
                int layer;
                checkType(l, 3, out layer);
                Sylania.TransformExtensions.Play(self, animation, layer);
                pushValue(l, true);
                return 1;
            }
            // The string-keyed form reaches a separate helper overload, with the layer still read
            // from slot 3.
            if (matchType(l, argc, 2, typeof(string), typeof(int)))
            {
                GameObject self = (GameObject)checkSelf(l);
                string animation;
                checkType(l, 2, out animation);
                int layer;
                checkType(l, 3, out layer);
                Sylania.TransformExtensions.Play(self, animation, layer);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function Play to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int PlayAnimations(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            int first;
            // The two ints go to the helper in stack order, slot 2 as first and slot 3 as second.
            checkType(l, 2, out first);
            int second;
            checkType(l, 3, out second);
            Sylania.TransformExtensions.PlayAnimations(self, first, second);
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
    public static int SetSprite(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // argc picks the form: 2 is the sprite name alone, and 3 adds an Action from slot 3.
            // Both push the helper's bool as the second value.
            if (argc == 2)
            {
                GameObject self = (GameObject)checkSelf(l);
                string spriteName;
                checkType(l, 2, out spriteName);
                bool result = Sylania.TransformExtensions.SetSprite(self, spriteName);
                pushValue(l, true);
                pushValue(l, result);
                return 2;
            }
            // The Action from slot 3 is obtained with checkDelegate and passed to the helper
            // together with the name.
            if (argc == 3)
            {
                GameObject self = (GameObject)checkSelf(l);
                string spriteName;
                checkType(l, 2, out spriteName);
                Action onLoaded;
                checkDelegate<Action>(l, 3, out onLoaded);
                bool result = Sylania.TransformExtensions.SetSprite(self, spriteName, onLoaded);
                pushValue(l, true);
                pushValue(l, result);
                return 2;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function SetSprite to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetActiveEx(IntPtr l)
    {
        try
        {
            // Both bools are required. Slot 2 and then slot 3 go to the helper in that order, and
            // its bool result is returned as the second value.
            GameObject self = (GameObject)checkSelf(l);
            bool active;
            checkType(l, 2, out active);
            bool flag;
            checkType(l, 3, out flag);
            bool result = Sylania.TransformExtensions.SetActiveEx(self, active, flag);
            pushValue(l, true);
            pushValue(l, result);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetLayer(IntPtr l)
    {
        try
        {
            // Forwards to the helper, while the layer property setter at set_layer assigns
            // GameObject.layer directly; the two are separate entry points.
            GameObject self = (GameObject)checkSelf(l);
            int layer;
            checkType(l, 2, out layer);
            Sylania.TransformExtensions.SetLayer(self, layer);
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
    public static int SetVisible(IntPtr l)
    {
        try
        {
            // The bool from slot 2 is the only argument given to the helper besides self.
            GameObject self = (GameObject)checkSelf(l);
            bool visible;
            checkType(l, 2, out visible);
            Sylania.TransformExtensions.SetVisible(self, visible);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Slot 2 can be a GameObject or any Component, and each goes to its own Sylania overload.
    /// GameObject is tested first.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int AttachTo(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            if (matchType(l, argc, 2, typeof(GameObject)))
            {
                GameObject self = (GameObject)checkSelf(l);
                GameObject target;
                // The generic checkType<GameObject> reads slot 2 once matchType has accepted it as
                // a GameObject.
                checkType<GameObject>(l, 2, out target);
                Sylania.TransformExtensions.AttachTo(self, target);
                pushValue(l, true);
                return 1;
            }
            if (matchType(l, argc, 2, typeof(Component)))
            {
                GameObject self = (GameObject)checkSelf(l);
                Component target;
                checkType<Component>(l, 2, out target);
                Sylania.TransformExtensions.AttachTo(self, target);
                pushValue(l, true);
                return 1;
            }
            // A value in slot 2 that fits neither GameObject nor Component ends here with the
            // failure pair.
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function AttachTo to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int SetParent(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // Uses the same GameObject-then-Component test order as AttachTo, each going to its
            // own SetParent helper overload.
            if (matchType(l, argc, 2, typeof(GameObject)))
            {
                GameObject self = (GameObject)checkSelf(l);
                GameObject parent;
                checkType<GameObject>(l, 2, out parent);
                Sylania.TransformExtensions.SetParent(self, parent);
                pushValue(l, true);
                return 1;
            }
            if (matchType(l, argc, 2, typeof(Component)))
            {
                GameObject self = (GameObject)checkSelf(l);
                Component parent;
                checkType<Component>(l, 2, out parent);
                Sylania.TransformExtensions.SetParent(self, parent);
                pushValue(l, true);
                return 1;
            }
            pushValue(l, false);
            LuaDLL.lua_pushstring(l, "No matched override function SetParent to call");
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int CreatePrimitive_s(IntPtr l)
    {
        try
        {
            PrimitiveType primitiveType;
            // There is no self here: slot 1 holds the PrimitiveType, and checkEnum converts it.
            checkEnum<PrimitiveType>(l, 1, out primitiveType);
            GameObject created = GameObject.CreatePrimitive(primitiveType);
            pushValue(l, true);
            pushValue(l, created);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int FindGameObjectWithTag_s(IntPtr l)
    {
        try
        {
            string tag;
            checkType(l, 1, out tag);
            // The tag comes from slot 1. An exception Unity raises for the tag lands in the catch
            // and goes to error.
            GameObject found = GameObject.FindGameObjectWithTag(tag);
            pushValue(l, true);
            pushValue(l, found);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int FindWithTag_s(IntPtr l)
    {
        try
        {
            string tag;
            checkType(l, 1, out tag);
            // Behaves like FindGameObjectWithTag_s, reading the tag from slot 1 and pushing the
            // single object found.
            GameObject found = GameObject.FindWithTag(tag);
            pushValue(l, true);
            pushValue(l, found);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int FindGameObjectsWithTag_s(IntPtr l)
    {
        try
        {
            string tag;
            checkType(l, 1, out tag);
            // All matches come back as one array, pushed as a single value after the success flag.
            GameObject[] found = GameObject.FindGameObjectsWithTag(tag);
            pushValue(l, true);
            pushValue(l, found);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int Find_s(IntPtr l)
    {
        try
        {
            string name;
            checkType(l, 1, out name);
            // GameObject.Find returns null when no active object has that name, and the null is
            // pushed as the second value.
            GameObject found = GameObject.Find(name);
            pushValue(l, true);
            pushValue(l, found);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_transform(IntPtr l)
    {
        try
        {
            // Property getters only read. They push the success flag and the value and return 2,
            // while setters push only the flag and return 1.
            GameObject self = (GameObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.transform);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_layer(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            pushValue(l, true);
            // The layer is pushed as a plain int, the same value set_layer accepts.
            pushValue(l, self.layer);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_layer(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            int layer;
            checkType(l, 2, out layer);
            // The int from slot 2 is assigned directly to GameObject.layer, with no range check
            // made here.
            self.layer = layer;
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
    public static int get_activeSelf(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            pushValue(l, true);
            // activeSelf reflects this object's own flag, while activeInHierarchy, read by the
            // next getter, also depends on its parents.
            pushValue(l, self.activeSelf);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_activeInHierarchy(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            pushValue(l, true);
            // Pushes Unity's combined active state, which can be false even when activeSelf is
            // true.
            pushValue(l, self.activeInHierarchy);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_isStatic(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            pushValue(l, true);
            pushValue(l, self.isStatic);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_isStatic(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            bool isStatic;
            checkType(l, 2, out isStatic);
            // The bool from slot 2 is assigned straight to GameObject.isStatic.
            self.isStatic = isStatic;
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
    public static int get_tag(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            pushValue(l, true);
            // The tag is pushed as a string, the same form set_tag and CompareTag accept.
            pushValue(l, self.tag);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int set_tag(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            string tag;
            checkType(l, 2, out tag);
            // The string is assigned directly, so an exception Unity raises for the tag is caught
            // and passed to error.
            self.tag = tag;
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
    public static int get_scene(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            pushValue(l, true);
            // Scene is a struct, so the object overload boxes it. Lua gets a copy, and changes to
            // that copy do not reach the object.
            pushValue(l, self.scene);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    public static int get_gameObject(IntPtr l)
    {
        try
        {
            GameObject self = (GameObject)checkSelf(l);
            pushValue(l, true);
            // GameObject.gameObject refers to the object itself, so this pushes the same object as
            // self.
            pushValue(l, self.gameObject);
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
        // getTypeTable sets up the table named UnityEngine.GameObject, which every addMember call
        // that follows fills in, so it must run first.
        getTypeTable(l, "UnityEngine.GameObject");
        addMember(l, GetComponent);
        addMember(l, GetComponentInChildren);
        addMember(l, GetComponentInParent);
        addMember(l, GetComponents);
        addMember(l, GetComponentsInChildren);
        addMember(l, GetComponentsInParent);
        addMember(l, SetActive);
        addMember(l, CompareTag);
        addMember(l, SendMessageUpwards);
        addMember(l, SendMessage);
        addMember(l, BroadcastMessage);
        addMember(l, AddComponent);
        addMember(l, SetPositionXZ);
        addMember(l, SetPosition);
        addMember(l, FindTransform);
        addMember(l, CreateChildFromAsset);
        addMember(l, CreateChild);
        addMember(l, CreateRectChild);
        addMember(l, Reset);
        addMember(l, ScaleTo);
        addMember(l, SetText);
        addMember(l, SetStringText);
        addMember(l, SetColor);
        addMember(l, SetTextFontSize);
        addMember(l, SetSliderValue);
        addMember(l, Play);
        addMember(l, PlayAnimations);
        addMember(l, SetSprite);
        addMember(l, SetActiveEx);
        addMember(l, SetLayer);
        addMember(l, SetVisible);
        addMember(l, AttachTo);
        addMember(l, SetParent);
        addMember(l, CreatePrimitive_s);
        addMember(l, FindGameObjectWithTag_s);
        addMember(l, FindWithTag_s);
        addMember(l, FindGameObjectsWithTag_s);
        addMember(l, Find_s);
        // Property entries pass a getter and a setter. A null setter gives Lua no way to assign
        // that property, while layer, isStatic and tag receive setters.
        addMember(l, "transform", get_transform, null, true);
        addMember(l, "layer", get_layer, set_layer, true);
        addMember(l, "activeSelf", get_activeSelf, null, true);
        addMember(l, "activeInHierarchy", get_activeInHierarchy, null, true);
        addMember(l, "isStatic", get_isStatic, set_isStatic, true);
        addMember(l, "tag", get_tag, set_tag, true);
        addMember(l, "scene", get_scene, null, true);
        addMember(l, "gameObject", get_gameObject, null, true);
        // createTypeMetatable runs after all members are added. It binds constructor as the
        // creation function and names UnityEngine.Object as the parent type.
        createTypeMetatable(l, constructor, typeof(GameObject), typeof(UnityEngine.Object));
    }
}
