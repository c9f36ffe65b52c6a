/*
 * Gives Lua scripts the static path and file helpers of DirectoryUtils and FileUtils. None of
 * these wrappers takes a self argument, so Lua arguments start at stack index 1. Each callback
 * converts its arguments with checkType or checkArray, calls the static method, and pushes true
 * followed by the result, so Lua receives the success flag first. Each reg opens the type table,
 * adds every callback, and creates the metatable last with no constructor. StripBOM is the only
 * overloaded call, and it chooses a branch by matching argument types rather than by count.
 */
using System;
using System.Collections.Generic;
using Sylania;
using SLua;

/// <summary>
/// Wrapper for the static DirectoryUtils helpers. Each one takes a single path string from index 1.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_DirectoryUtils : LuaObject
{
    /// <summary>
    /// Returns true and the string GetFileDirectory computes from the given path.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int GetFileDirectory_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            String ret = Sylania.DirectoryUtils.GetFileDirectory(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Pushes the helper's bool as the second value. A call that runs but reports false therefore
    /// reaches Lua as true, false, which differs from the exception path through error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int CreateDirectoryForFile_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            bool ret = Sylania.DirectoryUtils.CreateDirectoryForFile(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Same shape as CreateDirectoryForFile: a path in, and true plus the helper's bool out.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int CreateDirectory_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            bool ret = Sylania.DirectoryUtils.CreateDirectory(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Adds the three callbacks in order, then closes the table with a metatable that has no
    /// constructor and no parent type.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "Sylania.DirectoryUtils");
        addMember(l, GetFileDirectory_s);
        addMember(l, CreateDirectoryForFile_s);
        addMember(l, CreateDirectory_s);
        createTypeMetatable(l, null, typeof(Sylania.DirectoryUtils));
    }
}
/// <summary>
/// Wrapper for the static FileUtils helpers. Arguments are read from index 1 upward in the order
/// the C# method takes them.
/// </summary>
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_FileUtils : LuaObject
{
    /// <summary>
    /// Reads two strings, a path and an extension argument, and returns true plus the string
    /// WithExt builds from them.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int WithExt_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            String a2;
            checkType(l, 2, out a2);
            String ret = Sylania.FileUtils.WithExt(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Picks between two StripBOM overloads by testing the argument types from index 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int StripBOM_s(IntPtr l)
    {
        try
        {
            int argc = LuaDLL.lua_gettop(l);
            // The byte[]-and-string match is tried first, so if arguments could satisfy both
            // tests, the array overload wins and a byte[] is pushed back. For example, a string
            // and a string fall to the second branch and get a string back.
            if (matchType(l, argc, 1, typeof(byte[]), typeof(String)))
            {
                byte[] a1;
                checkArray(l, 1, out a1);
                string a2;
                checkType(l, 2, out a2);
                byte[] ret = Sylania.FileUtils.StripBOM(a1, a2);
                pushValue(l, true);
                pushValue(l, ret);
                return 2;
            }
            else if (matchType(l, argc, 1, typeof(String), typeof(String)))
            {
                String a1;
                checkType(l, 1, out a1);
                String a2;
                checkType(l, 2, out a2);
                String ret = Sylania.FileUtils.StripBOM(a1, a2);
                pushValue(l, true);
                pushValue(l, ret);
                return 2;
            }
        }
        catch (Exception e)
        {
            return error(l, e);
        }
        // When neither type pattern matches, this returns false and a message instead of raising
        // an error.
        pushValue(l, false);
        LuaDLL.lua_pushstring(l, "No matched override function StripBOM to call");
        return 2;
    }
    /// <summary>
    /// Returns true and whether Exists reports the path as present.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int Exists_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            bool ret = Sylania.FileUtils.Exists(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Returns true and the text ReadAllText produces for the path.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ReadAllText_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            String ret = Sylania.FileUtils.ReadAllText(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Returns true and the byte array ReadAllBytes produces. pushValue hands the array to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ReadAllBytes_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            byte[] ret = Sylania.FileUtils.ReadAllBytes(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Reads the path with checkType and the data with checkArray from index 2, then returns true
    /// plus WriteAllBytes' bool result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int WriteAllBytes_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            byte[] a2;
            checkArray(l, 2, out a2);
            bool ret = Sylania.FileUtils.WriteAllBytes(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Reads a path and a text string, then returns true plus WriteAllText's bool result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int WriteAllText_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            String a2;
            checkType(l, 2, out a2);
            bool ret = Sylania.FileUtils.WriteAllText(a1, a2);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Takes a string and a List&lt;string&gt; from Lua and calls CollectFiles. Only the true flag
    /// is pushed, because the method returns nothing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int CollectFiles_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            List<System.String> a2;
            checkType(l, 2, out a2);
            Sylania.FileUtils.CollectFiles(a1, a2);
            pushValue(l, true);
            return 1;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Reads three strings in order from indexes 1 to 3, passes them unchanged to UpdateFile, and
    /// returns true plus its bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int UpdateFile_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            String a2;
            checkType(l, 2, out a2);
            String a3;
            checkType(l, 3, out a3);
            bool ret = Sylania.FileUtils.UpdateFile(a1, a2, a3);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Returns true and the bytes ReadBytesFromStorage gives for the name at index 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ReadBytesFromStorage_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            byte[] ret = Sylania.FileUtils.ReadBytesFromStorage(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Text counterpart of ReadBytesFromStorage: one string in, true plus a string out.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int ReadTextFromStorage_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            String ret = Sylania.FileUtils.ReadTextFromStorage(a1);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }
    /// <summary>
    /// Reads a string, a byte array and a string from indexes 1 to 3, then returns true plus
    /// SaveZipToStorage's bool.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [UnityEngine.Scripting.Preserve]
    static public int SaveZipToStorage_s(IntPtr l)
    {
        try
        {
            String a1;
            checkType(l, 1, out a1);
            byte[] a2;
            checkArray(l, 2, out a2);
            string a3;
            checkType(l, 3, out a3);
            System.Boolean ret = Sylania.FileUtils.SaveZipToStorage(a1, a2, a3);
            pushValue(l, true);
            pushValue(l, ret);
            return 2;
        }
        catch (Exception e)
        {
            return error(l, e);
        }
    }

    /// <summary>
    /// Registers all twelve FileUtils callbacks, with StripBOM_s as the single entry covering both
    /// overloads, then creates the metatable with no constructor.
    /// </summary>
    [UnityEngine.Scripting.Preserve]
    static public void reg(IntPtr l)
    {
        getTypeTable(l, "Sylania.FileUtils");
        addMember(l, WithExt_s);
        addMember(l, StripBOM_s);
        addMember(l, Exists_s);
        addMember(l, ReadAllText_s);
        addMember(l, ReadAllBytes_s);
        addMember(l, WriteAllBytes_s);
        addMember(l, WriteAllText_s);
        addMember(l, CollectFiles_s);
        addMember(l, UpdateFile_s);
        addMember(l, ReadBytesFromStorage_s);
        addMember(l, ReadTextFromStorage_s);
        addMember(l, SaveZipToStorage_s);
        createTypeMetatable(l, null, typeof(Sylania.FileUtils));
    }
}
