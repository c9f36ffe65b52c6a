/*
 * Exposes ImageText to Lua, registered with Text as its parent type. Scripts can pass a content
 * string to SetImageText and can read or assign the emojiContent TextAsset.
 */
using SLua;
using System;
using UnityEngine;
using UnityEngine.Scripting;
using UnityEngine.UI;

[Preserve]
public class Lua_ImageText : LuaObject
{
	[Preserve]
	static public void reg(IntPtr l)
	{
		LuaObject.getTypeTable(l, "ImageText");
		LuaObject.addMember(l, SetImageText);
		LuaObject.addMember(l, "emojiContent", get_emojiContent, set_emojiContent, true);
		// Text, not MonoBehaviour, is the parent here, so members bound for Text are reachable
		// from an ImageText object in Lua.
		LuaObject.createTypeMetatable(l, null, typeof(ImageText), typeof(Text));
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int SetImageText(IntPtr l)
    {
		int result;		try
		{
			ImageText imageText = (ImageText)LuaObject.checkSelf(l);
			string content;
			LuaObject.checkType(l, 2, out content);
			imageText.SetImageText(content);
			LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaObject.error(l, ex);
		}
		return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int get_emojiContent(IntPtr l)
    {
		int result;		try
		{
			ImageText imageText = (ImageText)LuaObject.checkSelf(l);
			LuaObject.pushValue(l, true);
			LuaObject.pushValue(l, imageText.emojiContent);
			result = 2;
		}
		catch (Exception ex)
		{
			result = LuaObject.error(l, ex);
		}
		return result;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    [Preserve]
    public static int set_emojiContent(IntPtr l)
    {
		int result;		try
		{
			ImageText imageText = (ImageText)LuaObject.checkSelf(l);
			TextAsset emojiContent;
			// checkType<TextAsset> reads the second argument as a TextAsset reference. If it
			// throws, emojiContent keeps its old value because the assignment below is never
			// reached.
			LuaObject.checkType<TextAsset>(l, 2, out emojiContent);
			imageText.emojiContent = emojiContent;
			LuaObject.pushValue(l, true);
			result = 1;
		}
		catch (Exception ex)
		{
			result = LuaObject.error(l, ex);
		}
		return result;
    }
}
