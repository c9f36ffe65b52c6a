/*
 * Exposes the static helpers of Sylania.ConvertUtils to Lua. No wrapper reads a receiver, so
 * arguments start at stack slot 1 rather than slot 2. Each call returns a true flag followed by
 * the converted value. Overloaded helpers pick a branch by argument count or by matchType, and
 * fall back to false plus a message when nothing fits. reg passes a null constructor, so Lua gets
 * the functions but cannot create instances.
 */
using System;
using SLua;
using System.Collections.Generic;
[UnityEngine.Scripting.Preserve]
public class Lua_Sylania_ConvertUtils : LuaObject {
	/// <summary>
	/// checkArray builds a string array from the Lua value in slot 1. If the value can't convert,
	/// the exception comes back as a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ArrayToString_s(IntPtr l) {
		try {
			System.String[] a1;
			checkArray(l,1,out a1);
			var ret=Sylania.ConvertUtils.ArrayToString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Two Int32 values are read from slots 1 and 2. sbor_s below reads the same pair and differs
	/// only in which helper it calls.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int bor_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=Sylania.ConvertUtils.bor(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The byte array is built from slot 1 by checkArray before being passed on.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int BytesToHexString_s(IntPtr l) {
		try {
			System.Byte[] a1;
			checkArray(l,1,out a1);
			var ret=Sylania.ConvertUtils.BytesToHexString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The Color32 is read with checkValueType rather than checkType. ColorToString_s below reads
	/// its argument the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ColorToHexString_s(IntPtr l) {
		try {
			UnityEngine.Color32 a1;
			checkValueType(l,1,out a1);
			var ret=Sylania.ConvertUtils.ColorToHexString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ColorToString_s(IntPtr l) {
		try {
			UnityEngine.Color32 a1;
			checkValueType(l,1,out a1);
			var ret=Sylania.ConvertUtils.ColorToString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The overload is selected by count. One argument is a byte array. Three arguments are a
	/// string, a byte array and an Int32, in that order. Two arguments match neither, so they get
	/// false plus a message rather than an error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Dump_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				System.Byte[] a1;
				checkArray(l,1,out a1);
				var ret=Sylania.ConvertUtils.Dump(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==3){
				System.String a1;
				checkType(l,1,out a1);
				System.Byte[] a2;
				checkArray(l,2,out a2);
				System.Int32 a3;
				checkType(l,3,out a3);
				var ret=Sylania.ConvertUtils.Dump(a1,a2,a3);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Dump to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The string in slot 1 goes straight to EscapeURL, and UnEscapeURL_s below does the reverse
	/// call with the same shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int EscapeURL_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.EscapeURL(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int EulerStringToQuaternion_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.EulerStringToQuaternion(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int GetDigitString_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.GetDigitString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The result is cast to object, which selects the object overload of pushValue.
	/// StringToColor_s and the Color32 branch of Parse_s push their results the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int HexStringToColor_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.HexStringToColor(a1);
			pushValue(l,true);
			pushValue(l,(object)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The second argument's type picks the overload, tested in a fixed order: Color, Color32,
	/// Vector3, Vector2, Boolean, Int32, Byte, Single. The first matchType that accepts slots 1 and
	/// 2 wins. So a number accepted as both Int32 and Single runs the Int32 branch, and reordering
	/// these checks changes which Parse is called.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Parse_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(System.String),typeof(UnityEngine.Color))){
				System.String a1;
				checkType(l,1,out a1);
				UnityEngine.Color a2;
				checkType(l,2,out a2);
				var ret=Sylania.ConvertUtils.Parse(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(System.String),typeof(UnityEngine.Color32))){
				System.String a1;
				checkType(l,1,out a1);
				UnityEngine.Color32 a2;
				checkValueType(l,2,out a2);
				var ret=Sylania.ConvertUtils.Parse(a1,a2);
				pushValue(l,true);
				pushValue(l,(object)ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(System.String),typeof(UnityEngine.Vector3))){
				System.String a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				var ret=Sylania.ConvertUtils.Parse(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(System.String),typeof(UnityEngine.Vector2))){
				System.String a1;
				checkType(l,1,out a1);
				UnityEngine.Vector2 a2;
				checkType(l,2,out a2);
				var ret=Sylania.ConvertUtils.Parse(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(System.String),typeof(System.Boolean))){
				System.String a1;
				checkType(l,1,out a1);
				System.Boolean a2;
				checkType(l,2,out a2);
				var ret=Sylania.ConvertUtils.Parse(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(System.String),typeof(System.Int32))){
				System.String a1;
				checkType(l,1,out a1);
				System.Int32 a2;
				checkType(l,2,out a2);
				var ret=Sylania.ConvertUtils.Parse(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(System.String),typeof(System.Byte))){
				System.String a1;
				checkType(l,1,out a1);
				System.Byte a2;
				checkType(l,2,out a2);
				var ret=Sylania.ConvertUtils.Parse(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(System.String),typeof(System.Single))){
				System.String a1;
				checkType(l,1,out a1);
				System.Single a2;
				checkType(l,2,out a2);
				var ret=Sylania.ConvertUtils.Parse(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			// When no type pattern matches, the wrapper returns false plus a message rather than
			// raising an error.
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function Parse to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// ParseIntArray_s, ParseIntList_s and ParseStringArray_s each take one string from slot 1 and
	/// push the returned collection as the second value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ParseIntArray_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.ParseIntArray(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ParseIntList_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.ParseIntList(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ParseStringArray_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.ParseStringArray(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This does the reverse of EulerStringToQuaternion_s above; both take a single value from slot
	/// 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int QuaternionToEulerString_s(IntPtr l) {
		try {
			UnityEngine.Quaternion a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.QuaternionToEulerString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int QuaternionToString_s(IntPtr l) {
		try {
			UnityEngine.Quaternion a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.QuaternionToString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReadableBytes_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.ReadableBytes(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// With no receiver, an argc of 0 really means no arguments, and it calls the parameterless
	/// overload. An argc of 1 reads a DateTime with checkValueType. Larger counts get false plus a
	/// message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReadableDateTime_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==0){
				var ret=Sylania.ConvertUtils.ReadableDateTime();
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==1){
				System.DateTime a1;
				checkValueType(l,1,out a1);
				var ret=Sylania.ConvertUtils.ReadableDateTime(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function ReadableDateTime to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReadableProgress_s(IntPtr l) {
		try {
			System.Single a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.ReadableProgress(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReadableSeconds_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.ReadableSeconds(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The overload is chosen by type, with Single tested before Int32. A value that matchType
	/// accepts as Single therefore never reaches the Int32 branch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int ReadableTime_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(matchType(l,argc,1,typeof(System.Single))){
				System.Single a1;
				checkType(l,1,out a1);
				var ret=Sylania.ConvertUtils.ReadableTime(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(matchType(l,argc,1,typeof(System.Int32))){
				System.Int32 a1;
				checkType(l,1,out a1);
				var ret=Sylania.ConvertUtils.ReadableTime(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function ReadableTime to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int sbor_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=Sylania.ConvertUtils.sbor(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int StringToColor_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.StringToColor(a1);
			pushValue(l,true);
			pushValue(l,(object)ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// The dictionary returned by StringToDict is pushed as the second value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int StringToDict_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.StringToDict(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int StringToQuaternion_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.StringToQuaternion(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// One argument calls the overload that takes only a string. A Vector2 in slot 2 selects the
	/// two-argument overload. Other counts get false plus a message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int StringToVector2_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				System.String a1;
				checkType(l,1,out a1);
				var ret=Sylania.ConvertUtils.StringToVector2(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				System.String a1;
				checkType(l,1,out a1);
				UnityEngine.Vector2 a2;
				checkType(l,2,out a2);
				var ret=Sylania.ConvertUtils.StringToVector2(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function StringToVector2 to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// This wrapper chooses its overload exactly as StringToVector2_s does, with a Vector3 as the
	/// optional second argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int StringToVector3_s(IntPtr l) {
		try {
			int argc = LuaDLL.lua_gettop(l);
			if(argc==1){
				System.String a1;
				checkType(l,1,out a1);
				var ret=Sylania.ConvertUtils.StringToVector3(a1);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			else if(argc==2){
				System.String a1;
				checkType(l,1,out a1);
				UnityEngine.Vector3 a2;
				checkType(l,2,out a2);
				var ret=Sylania.ConvertUtils.StringToVector3(a1,a2);
				pushValue(l,true);
				pushValue(l,ret);
				return 2;
			}
			pushValue(l,false);
			LuaDLL.lua_pushstring(l,"No matched override function StringToVector3 to call");
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int UnEscapeURL_s(IntPtr l) {
		try {
			System.String a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.UnEscapeURL(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Vector2ToString_s(IntPtr l) {
		try {
			UnityEngine.Vector2 a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.Vector2ToString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int Vector3ToString_s(IntPtr l) {
		try {
			UnityEngine.Vector3 a1;
			checkType(l,1,out a1);
			var ret=Sylania.ConvertUtils.Vector3ToString(a1);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Two Int32 values are read from slots 1 and 2 and passed to WriteVector2i in that order.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	[UnityEngine.Scripting.Preserve]
	static public int WriteVector2i_s(IntPtr l) {
		try {
			System.Int32 a1;
			checkType(l,1,out a1);
			System.Int32 a2;
			checkType(l,2,out a2);
			var ret=Sylania.ConvertUtils.WriteVector2i(a1,a2);
			pushValue(l,true);
			pushValue(l,ret);
			return 2;
		}
		catch(Exception e) {
			return error(l,e);
		}
	}
	/// <summary>
	/// Only static wrappers are added here. The null passed to createTypeMetatable leaves the type
	/// without a Lua constructor.
	/// </summary>
	[UnityEngine.Scripting.Preserve]
	static public void reg(IntPtr l) {
		getTypeTable(l,"Sylania.ConvertUtils");
		addMember(l,ArrayToString_s);
		addMember(l,bor_s);
		addMember(l,BytesToHexString_s);
		addMember(l,ColorToHexString_s);
		addMember(l,ColorToString_s);
		addMember(l,Dump_s);
		addMember(l,EscapeURL_s);
		addMember(l,EulerStringToQuaternion_s);
		addMember(l,GetDigitString_s);
		addMember(l,HexStringToColor_s);
		addMember(l,Parse_s);
		addMember(l,ParseIntArray_s);
		addMember(l,ParseIntList_s);
		addMember(l,ParseStringArray_s);
		addMember(l,QuaternionToEulerString_s);
		addMember(l,QuaternionToString_s);
		addMember(l,ReadableBytes_s);
		addMember(l,ReadableDateTime_s);
		addMember(l,ReadableProgress_s);
		addMember(l,ReadableSeconds_s);
		addMember(l,ReadableTime_s);
		addMember(l,sbor_s);
		addMember(l,StringToColor_s);
		addMember(l,StringToDict_s);
		addMember(l,StringToQuaternion_s);
		addMember(l,StringToVector2_s);
		addMember(l,StringToVector3_s);
		addMember(l,UnEscapeURL_s);
		addMember(l,Vector2ToString_s);
		addMember(l,Vector3ToString_s);
		addMember(l,WriteVector2i_s);
		createTypeMetatable(l,null, typeof(Sylania.ConvertUtils));
	}
}
