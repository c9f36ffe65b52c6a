/*
 * Exposes UIHeadInfo to Lua through SLua. reg builds the type table, attaches the four method
 * wrappers and the four field accessors, then creates the metatable with MonoBehaviour as parent.
 * Each wrapper takes the instance from stack slot 1 and reads any argument from slot 2. It then
 * calls or assigns on the C# object and pushes true ahead of any result, so the Lua caller sees a
 * success flag first. Exceptions are caught and passed to error, so they do not escape into native
 * Lua code.
 */
using SLua;
using System;
using UnityEngine.Scripting;
[Preserve]
public class Lua_UIHeadInfo : LuaObject
{
    [Preserve]
    static public void reg(IntPtr l)
    {
        // The member registrations below attach to the table this opens, and createTypeMetatable
        // completes it, so these calls keep this order.
        getTypeTable(l,"UIHeadInfo");
        addMember(l, SetHPSliderValue);
        addMember(l, SetEnergySliderValue);
        addMember(l, SetEnable);
        addMember(l, CastSkill);
        // The trailing true registers these as instance members, so Lua reads and writes them on a
        // UIHeadInfo object.
        addMember(l, "m_ActorID", get_m_ActorID, set_m_ActorID, true);
        addMember(l, "m_HPSlider", get_m_HPSlider, set_m_HPSlider, true);
        addMember(l, "m_SkillButton", get_m_SkillButton, set_m_SkillButton, true);
        addMember(l, "m_Image", get_m_Image, set_m_Image, true);
        // The null means no constructor is registered for Lua. MonoBehaviour as parent lets Lua
        // reach inherited members through the base type's bindings.
        createTypeMetatable(l, null, typeof(UIHeadInfo), typeof(UnityEngine.MonoBehaviour));
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int SetHPSliderValue(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            System.Single a1;
            // Slot 1 holds the instance and slot 2 the new value. checkType throws on a value of
            // the wrong type, and the catch turns that into a Lua error.
            checkType(l,2,out a1);
            self.SetHPSliderValue(a1);
            // Only the success flag is returned, a count of 1, since SetHPSliderValue gives
            // nothing back.
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            // error reports the caught exception to Lua, and its return value is the number of
            // results left on the stack.
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int SetEnergySliderValue(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            System.Single a1;
            checkType(l,2,out a1);
            self.SetEnergySliderValue(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int SetEnable(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            System.Boolean a1;
            // A Lua boolean in slot 2 supplies the flag passed to SetEnable.
            checkType(l,2,out a1);
            self.SetEnable(a1);
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int CastSkill(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            // CastSkill takes nothing beyond the instance, so no slot past 1 is read.
            self.CastSkill();
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int get_m_ActorID(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            // Getters push the flag and then the field and return 2, so Lua gets the value as the
            // second result after true.
            pushValue(l,true);
            pushValue(l,self.m_ActorID);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int set_m_ActorID(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            System.Int32 v;
            // m_ActorID is an Int32, so the Lua number is converted to an integer here.
            checkType(l,2,out v);
            self.m_ActorID=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int get_m_HPSlider(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_HPSlider);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int set_m_HPSlider(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            UnityEngine.UI.Image v;
            // m_HPSlider is typed as an Image, so the value in slot 2 must convert to an Image
            // component.
            checkType(l,2,out v);
            self.m_HPSlider=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int get_m_SkillButton(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_SkillButton);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int set_m_SkillButton(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            UnityEngine.UI.Button v;
            // Slot 2 must hold a Button for the assignment to succeed.
            checkType(l,2,out v);
            self.m_SkillButton=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int get_m_Image(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            pushValue(l,true);
            pushValue(l,self.m_Image);
            return 2;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
	[Preserve]
    static public int set_m_Image(IntPtr l) {
        try {
            UIHeadInfo self=(UIHeadInfo)checkSelf(l);
            UnityEngine.UI.Image v;
            checkType(l,2,out v);
            self.m_Image=v;
            pushValue(l,true);
            return 1;
        }
        catch(Exception e) {
            return error(l,e);
        }
    }
    
}
