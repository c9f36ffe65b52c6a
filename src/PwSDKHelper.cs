/*
 * Forwards game analytics events from Lua to native Java code. Each method gets the application
 * singleton, casts it to GameApp and calls CallJava with a fixed method name, passing its
 * arguments in the order given. Only TrackEventAD checks for a missing application instance first;
 * the other methods need the instance to exist and be a GameApp.
 */
using UnityEngine;
using Sylania.Game;
using Sylania;
using SLua;


/// <summary>
/// The SLua CustomLuaClass attribute exposes these static methods to Lua scripts.
/// </summary>
[CustomLuaClass]
public static class PwSDKHelper
{
    /// <summary>
    /// 当角色创建时调用（游戏中创建角色）
    /// </summary>
    public static void TrackEventRoleCreate(string roleId, string serverId, string vip, string level)
    {
        (App.GetInstance() as GameApp).CallJava("pwTrackEventRoleCreate", roleId, serverId, vip, level);
    }

    /// <summary>
    /// 当角色登录时调用（选择登陆角色初）
    /// </summary>
    public static void TrackEventRoleLogin(string roleId, string serverId, string vip, string level)
    {
        (App.GetInstance() as GameApp).CallJava("pwTrackEventRoleLogin", roleId, serverId, vip, level);
    }

    /// <summary>
    /// 连接玩家角色调用
    /// </summary>
    public static void TrackEventRoleUpdate(string roleId, string serverId, string vip, string level)
    {
        (App.GetInstance() as GameApp).CallJava("pwTrackEventRoleUpdate", roleId, serverId, vip, level);
    }

    /// <summary>
    ///  当角色退出调用（退出游戏后切换角色）
    /// </summary>
    public static void TrackEventRoleLogout(string roleId, string serverId, string vip, string level)
    {
        (App.GetInstance() as GameApp).CallJava("pwTrackEventRoleLogout", roleId, serverId, vip, level);
    }

    /// <summary> 
    /// @param eventName 数据统计 广告功能的事件名（在广告平台维护，不区分大小写） 
    /// @param hashMap 自定义参数 
    /// </summary> 
    public static void TrackEventAD(string eventName, string hashMap)
    {
        // With no application instance yet, the event is dropped without calling CallJava.
        if (App.GetInstance() == null)
        {
            return;
        }

        // A null parameter string is replaced, so CallJava receives an empty string instead of
        // null.
        if (hashMap == null)
        {
            hashMap = string.Empty;
        }

        (App.GetInstance() as GameApp).CallJava("pwTrackEventAD", eventName, hashMap);
    }

    /// <summary>
    /// Unlike the role events, the user id comes third and vip comes after level, in the order the
    /// Java side receives them.
    /// </summary>
    public static void loginErrorEvent(string roleid, string serverid, string userid, string level, string vip, string error, string url)
    {
        (App.GetInstance() as GameApp).CallJava("loginErrorEvent", roleid, serverid, userid, level, vip, error, url);
    }

    public static void reconnectionEvent(string roleid, string serverid, string userid, string level, string vip)
    {
        (App.GetInstance() as GameApp).CallJava("reconnectionEvent", roleid, serverid, userid, level, vip);
    }

    /// <summary>
    /// The three strings are forwarded unchanged, in this order.
    /// </summary>
    public static void sendLogWM(string strAction, string strEvent, string type)
    {
        (App.GetInstance() as GameApp).CallJava("sendLogWM", strAction, strEvent, type);
    }
}
