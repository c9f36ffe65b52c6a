/*
 * Lets Lua functions stand in for C# delegate signatures: each static method takes a LuaFunction
 * plus the delegate's parameters and runs that function on its own Lua state. Every method follows
 * the same stack sequence on ld.L. pushTry yields a stack index held in error, the parameters are
 * pushed in declaration order, and pcall gets the argument count and that index. Any return value
 * is read from the slot at error + 1, and lua_settop(l, error - 1) then cuts the stack back. The
 * methods hold no state of their own and share only the Lua stack, so each leaves it trimmed below
 * error before returning.
 */
using System;
using System.Collections.Generic;
using Sylania.Assets;
using Sylania.Localization;
using SLua;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.U2D;
using UnityEngine.UI;

namespace SLua
{
	/// <summary>
	/// pushTry, pushValue and checkType are called unqualified, so they come from LuaObject or its
	/// bases; no fields are declared, so each method here is a self-contained static adapter for
	/// one delegate shape.
	/// </summary>
	public class LuaDelegation : LuaObject
	{
		/// <summary>
		/// Zero-argument, no-result shape: nothing is pushed and nothing is read, so the stack only
		/// gains what pushTry and the call leave, and the closing settop removes all of it.
		/// </summary>
		internal static void Lua_LTDescr_ActionMethodDelegate(LuaFunction ld)
		{
			// The state pointer is read once and used for every stack operation, so the pushes,
			// the call and the trim all act on the stack of the same Lua state that ld carries.
			IntPtr l = ld.L;
			// error is used as a stack index, not as an error code; both the pcall and the later
			// trim key off it, and every push after it counts toward the pcall argument count.
			int error = pushTry(l);
			// The first pcall argument is how many values were pushed after pushTry; here none
			// were, so it is 0.
			ld.pcall(0, error);
			// lua_settop to error - 1 drops the slot at error and everything above it; for
			// example, if error is 5 the stack is left with 4 slots, whatever the call returned.
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// Shape with a result: after the call, the first value directly above index error is
		/// converted to a Vector3 and returned.
		/// </summary>
		internal static Vector3 Lua_LTDescr_EaseTypeDelegate(LuaFunction ld)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			// No inputs are passed, but the call's results still land above index error, where
			// checkType reads them next.
			ld.pcall(0, error);
			Vector3 ret;
			// The result must be read before the settop below, because settop discards the slot at
			// error + 1; with error = 5 the value is read from slot 6 and then slot 6 is removed.
			checkType(l, error + 1, out ret);
			LuaDLL.lua_settop(l, error - 1);
			return ret;
		}

		internal static void Lua_System_Action_1_bool(LuaFunction ld, bool a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			// Single-argument shape: one pushValue before the call matches the count of 1 given to
			// pcall; the pushValue overload is picked at compile time from a1's declared type,
			// here bool.
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_Sylania_Assets_AssetLoader(LuaFunction ld, AssetLoader a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_Sylania_Assets_DownloadTask(LuaFunction ld, DownloadTask a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_Sylania_Assets_IAsset(LuaFunction ld, IAsset a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_Sylania_Localization_StringProvider(LuaFunction ld, StringProvider a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_float(LuaFunction ld, float a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_int(LuaFunction ld, int a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_LTEvent(LuaFunction ld, LTEvent a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_OperationTrigger(LuaFunction ld, OperationTrigger a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_string(LuaFunction ld, string a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_System_Byte__(LuaFunction ld, byte[] a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_System_Int64(LuaFunction ld, long a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// a1 is declared as object, so the pushValue overload is chosen for object regardless of
		/// the runtime type of the value passed in.
		/// </summary>
		internal static void Lua_System_Action_1_System_Object(LuaFunction ld, object a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_Tank(LuaFunction ld, Tank a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_UnityEngine_Color(LuaFunction ld, Color a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_UnityEngine_EventSystems_PointerEventData(
			LuaFunction ld,
			PointerEventData a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_UnityEngine_Vector2(LuaFunction ld, Vector2 a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_1_UnityEngine_Vector3(LuaFunction ld, Vector3 a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// Two-argument shape: a1 is pushed before a2, so the Lua function receives them as its
		/// first and second parameters in the delegate's order, and pcall is told 2.
		/// </summary>
		internal static void Lua_System_Action_2_float_float(LuaFunction ld, float a1, float a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_2_float_System_Object(LuaFunction ld, float a1, object a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// Only the int and the dictionary reference are pushed; the count of 2 given to pcall has
		/// to change in step if a parameter is ever added here.
		/// </summary>
		internal static void Lua_System_Action_2_int_Dictionary_System_Int32_object_(LuaFunction ld, int a1,
			Dictionary<int, object> a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_2_int_string(LuaFunction ld, int a1, string a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_2_int_System_Byte__(LuaFunction ld, int a1, byte[] a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_2_UnityEngine_Color_System_Object(LuaFunction ld, Color a1, object a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_2_UnityEngine_Transform_int(LuaFunction ld, Transform a1, int a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_System_Action_2_UnityEngine_Vector3_System_Object(LuaFunction ld, Vector3 a1, object a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// Three pushes match pcall(3, error). The byte array goes through the Array
		/// overload.
		/// </summary>
		internal static void Lua_System_Action_3_Sylania_Assets_VersionData_PackageData_System_Byte___bool(LuaFunction ld,
			VersionData.PackageData a1, byte[] a2, bool a3)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			pushValue(l, a3);
			ld.pcall(3, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// Comparison adapter: both ints go to Lua in order and the first result is returned as the
		/// comparison value, which a .NET Comparison reads as negative, zero or positive to place
		/// a1 before, level with, or after a2.
		/// </summary>
		internal static int Lua_System_Comparison_1_int(LuaFunction ld, int a1, int a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			int ret;
			checkType(l, error + 1, out ret);
			LuaDLL.lua_settop(l, error - 1);
			return ret;
		}

		/// <summary>
		/// Parameterless Func: pcall(0, error) runs the function with no arguments and its first
		/// result becomes the int returned.
		/// </summary>
		internal static int Lua_System_Func_1_int(LuaFunction ld)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			ld.pcall(0, error);
			int ret;
			checkType(l, error + 1, out ret);
			LuaDLL.lua_settop(l, error - 1);
			return ret;
		}

		/// <summary>
		/// One string goes in, and the first Lua result is converted to a Sprite before the stack
		/// is trimmed, so the returned reference is held in ret rather than in the slot that settop
		/// removes.
		/// </summary>
		internal static Sprite Lua_System_Func_2_string_UnityEngine_Sprite(LuaFunction ld, string a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			Sprite ret;
			checkType(l, error + 1, out ret);
			LuaDLL.lua_settop(l, error - 1);
			return ret;
		}

		/// <summary>
		/// Predicate adapter: the int is the value under test, and the first Lua result, read as
		/// bool, is the answer handed back.
		/// </summary>
		internal static bool Lua_System_Predicate_1_int(LuaFunction ld, int a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			bool ret;
			checkType(l, error + 1, out ret);
			LuaDLL.lua_settop(l, error - 1);
			return ret;
		}

		internal static void Lua_System_Action(LuaFunction ld)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			ld.pcall(0, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// Three pushes in parameter order (string, bool, string) match the count of 3 passed to
		/// pcall; reordering the pushes would shift which Lua parameter receives which value.
		/// </summary>
		internal static void Lua_UnityEngine_Application_AdvertisingIdentifierCallback(LuaFunction ld, string a1, bool a2,
			string a3)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			pushValue(l, a3);
			ld.pcall(3, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// The LogType value goes through the object overload, which pushes an enum as its number.
		/// </summary>
		internal static void Lua_UnityEngine_Application_LogCallback(LuaFunction ld, string a1, string a2, LogType a3)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			pushValue(l, a3);
			ld.pcall(3, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_Application_LowMemoryCallback(LuaFunction ld)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			ld.pcall(0, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_Camera_CameraCallback(LuaFunction ld, Camera a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_Canvas_WillRenderCanvases(LuaFunction ld)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			ld.pcall(0, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_Display_DisplaysUpdatedDelegate(LuaFunction ld)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			ld.pcall(0, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_Events_UnityAction(LuaFunction ld)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			ld.pcall(0, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_RectTransform_ReapplyDrivenProperties(LuaFunction ld, RectTransform a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// a2 is itself a C# delegate; it is pushed as a value so the Lua function receives it as
		/// its second parameter, and the count stays 2 because only the name and the callback are
		/// pushed.
		/// </summary>
		internal static void Lua_UnityEngine_U2D_SpriteAtlasManager_RequestAtlasCallback(LuaFunction ld, string a1,
			Action<SpriteAtlas> a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// The Lua function gets the string, the int and the char in that order, and its first
		/// result is read as a char and returned, combining the three-argument push with the result
		/// read.
		/// </summary>
		internal static char Lua_UnityEngine_UI_InputField_OnValidateInput(LuaFunction ld, string a1, int a2, char a3)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			pushValue(l, a3);
			ld.pcall(3, error);
			char ret;
			// As in the other result-returning adapters, reading at error + 1 before the trim
			// keeps the value; swapping this line with the settop would read from above the
			// trimmed top.
			checkType(l, error + 1, out ret);
			LuaDLL.lua_settop(l, error - 1);
			return ret;
		}

		internal static void Lua_System_Action_1_UnityEngine_GameObject(LuaFunction ld, GameObject a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// The layout element is the only argument, and the first Lua result is read as a float and
		/// returned to the caller.
		/// </summary>
		internal static float Lua_System_Func_2_UnityEngine_UI_ILayoutElement_float(LuaFunction ld, ILayoutElement a1)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			ld.pcall(1, error);
			float ret;
			checkType(l, error + 1, out ret);
			LuaDLL.lua_settop(l, error - 1);
			return ret;
		}

		/// <summary>
		/// EventFunction adapters pass two values, the handler first and then the event data, so
		/// the Lua function sees them as its first and second parameters; every adapter from here
		/// to the end differs only in the handler's declared type.
		/// </summary>
		internal static void Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IBeginDragHandler(
			LuaFunction ld, IBeginDragHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_ICancelHandler(
			LuaFunction ld, ICancelHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IDeselectHandler(
			LuaFunction ld, IDeselectHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IDragHandler(
			LuaFunction ld, IDragHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IDropHandler(
			LuaFunction ld, IDropHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IEndDragHandler(
			LuaFunction ld, IEndDragHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		/// <summary>
		/// The handler parameter has the base event-handler interface type, so any UI event handler
		/// can be passed here; the stack work is the same two pushes.
		/// </summary>
		internal static void Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IEventSystemHandler(
			LuaFunction ld, IEventSystemHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void
			Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IInitializePotentialDragHandler(
				LuaFunction ld, IInitializePotentialDragHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IMoveHandler(
			LuaFunction ld, IMoveHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void
			Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IPointerClickHandler(
				LuaFunction ld, IPointerClickHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void
			Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IPointerDownHandler(
				LuaFunction ld, IPointerDownHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void
			Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IPointerEnterHandler(
				LuaFunction ld, IPointerEnterHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void
			Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IPointerExitHandler(
				LuaFunction ld, IPointerExitHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void
			Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IPointerUpHandler(
				LuaFunction ld, IPointerUpHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void
			Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IScrollHandler(
				LuaFunction ld, IScrollHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_ISelectHandler(
			LuaFunction ld, ISelectHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_ISubmitHandler(
			LuaFunction ld, ISubmitHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			LuaDLL.lua_settop(l, error - 1);
		}

		internal static void
			Lua_UnityEngine_EventSystems_ExecuteEvents_EventFunction_1_UnityEngine_EventSystems_IUpdateSelectedHandler(
				LuaFunction ld, IUpdateSelectedHandler a1, BaseEventData a2)
		{
			IntPtr l = ld.L;
			int error = pushTry(l);
			pushValue(l, a1);
			pushValue(l, a2);
			ld.pcall(2, error);
			// The final trim leaves the stack cut back below index error, the same way every
			// adapter here ends.
			LuaDLL.lua_settop(l, error - 1);
		}
	}
}
