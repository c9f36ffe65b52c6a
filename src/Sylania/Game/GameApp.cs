/*
 * Links the game to native SDK code on Android and iOS and to Lua scripts. Outgoing native calls
 * go through CallJava. It only does this while m_UseSDKLogin is true: on Android it reaches the
 * cached current activity, and on iOS it uses the Objective-C bridge. Incoming values arrive
 * through public one-string setters, which either store the value for a getter or run a Lua
 * statement on game_director or sku_detail_manager. Getters such as GetThirdPartUID and
 * GetChannelID request the value when their field is still null and return that null, so callers
 * may need to ask again. Startup also fits the UI canvas to the screen aspect, and error logs are
 * reported remotely at most once per 120 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System;
using Sylania;
using Sylania.Unity;
using Sylania.Assets;
using Sylania.Diagnostics;
using Sylania.Scripting;

namespace Sylania.Game
{
    /// <summary>
    /// Marks the class for SLua's binding generation so Lua scripts can call its public members.
    /// </summary>
    [SLua.CustomLuaClassAttribute()]
    public class GameApp : App
    {
        #region override function
        protected override Serializer CreateSerializer()
        {
            return null;
        }

        /// <summary>
        /// The logger is added to this same GameObject. It installs itself as Unity's log handler
        /// in its Awake.
        /// </summary>
        protected override Sylania.Diagnostics.Logger CreateLogger()
        {
            return this.gameObject.AddComponent<GameLogger>();
        }

        protected override void OnInitialized()
        {
            Debug.Log("### OnInitialized");

            // Two listeners are attached. The first re-logs the stack traces of exceptions. The
            // second reports errors and exceptions remotely, throttled to one post per 120
            // seconds.
            Application.logMessageReceived += Application_logMessageReceived;
            Application.logMessageReceived += OnApplicationLogMessageReceived;

            // A local account id is built only when SDK login and the editor check both hold and
            // PlayerPrefs has no saved account.
            if (IsSDKLogin() && IsEditor())
            {
                if (PlayerPrefs.HasKey("account"))
                {
                }
                else
                {
                    // 直接使用IP地址作为账号
                    string hn = System.Net.Dns.GetHostName();
                    // This resolves the machine's own host name to its address list.
                    System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(hn);
                    string addrString = ipEntry.AddressList[ipEntry.AddressList.Length - 1].ToString();
                    addrString = "R_"+addrString.Replace('.','_');
                    // OnEvvorioLogin keeps an id that is already set, so a later login does not
                    // replace this one.
                    m_strEvvorioPlatformId = addrString;
                }
            }
        }
        #endregion

        /// <summary>
        /// Steps run in this order: SDK awake events, canvas scaling, base.Awake, the iOS-only
        /// alert, and then the finished events.
        /// </summary>
        void Awake()
        {

            if(m_UseSDKLogin)
            {                
              // Both awake events carry an empty second argument and are sent only when SDK login
              // is on.
              CallJava("pwTrackEventAD", new string[] { "game_app_awake", string.Empty });
              CallJava("sendLog", new string[] { "game_app_awake", string.Empty });
            }

            //adjust ui scale
            UnityEngine.GameObject objCanvas = UnityEngine.GameObject.Find("gui/root");
            // A GameObject named gui/root with a CanvasScaler must exist before this runs;
            // otherwise the lookup fails with a null reference.
            UnityEngine.UI.CanvasScaler scaler = objCanvas.GetComponent<UnityEngine.UI.CanvasScaler>();
            float fCurScale = (float)Screen.width / (float)Screen.height;
            float fIdea = 1.7777778f;
            // fIdea is the 16:9 ratio. Wider screens match height (1) and narrower screens match
            // width (0), while an exact 16:9 screen keeps the scaler's setting. For example,
            // 1024x768 gives 1.3333, which is below 1.7778, so it matches width and gets a scale
            // of 0.75.
            if (fCurScale > fIdea)
            {
                scaler.matchWidthOrHeight = 1.0f;
            }
            else if (fCurScale < fIdea)
            {
                scaler.matchWidthOrHeight = 0.0f;

                // m_GlobalUIScale goes below 1 only here. It stays 1 on screens as wide as 16:9 or
                // wider.
                m_GlobalUIScale = fCurScale / fIdea;
                Debug.Log("## Global ui scale:" + m_GlobalUIScale);
            }

            // The base initialisation runs only after the scaler has been set.
            base.Awake();

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // This is sent only on iOS. There it reaches IOSNativeMethods.callObjc with a null
                // argument array.
                CallJava("hotFixAlert", null);
            }

			// This tracking call goes through PwSDKHelper and sits outside the m_UseSDKLogin
			// check. The sendLog call after it is still skipped by CallJava when SDK login is off.
			PwSDKHelper.TrackEventAD("game_app_awake_finished", string.Empty);
            CallJava("sendLog", new string[] { "game_app_awake_finished", string.Empty });
        }

        // Update is called once per frame
        public void Update()
        {
            // Billboard.StaticUpdate is driven from this component once per frame.
            Billboard.StaticUpdate();
        }

        //Save user info
        public static string account = String.Empty;

        // 第三方平台返回的id
        private string m_strThirdPartUID;
        // Moby平台返回的ID
        private string m_strEvvorioPlatformId;
        // 平台返回的ID
        private string strPlatformData;
        /// <summary>
        /// When false, CallJava only logs the function name and ReqProductSkuDetails does nothing,
        /// so no native code is reached.
        /// </summary>
        public bool m_UseSDKLogin = true;
        //ISDK上要用的channel参数
        private string m_strChannelId;
        /// <summary>
        /// Set once in Awake and read by other code as the UI size factor.
        /// </summary>
        public float m_GlobalUIScale = 1.0f;
        private string m_strPackageVer = "1.0";     //整包版本号
        private string m_strHotfixVer = "1.0";      //热更版本号
        private string language = "en";
        /// <summary>
        /// Both flags start false, are set to true by SetHaveHotFix and SetHaveForceUpdate, and are
        /// never cleared in this class.
        /// </summary>
        private bool bHaveHotFix ;
        private bool bHaveForceUpdate ;

        public void OnThirdPartSDKLogin(string strID)
        {
            Debug.Log("### GameApp.OnThirdPartSDKLogin:" + strID);
            m_strThirdPartUID = strID;
        }

        /// <summary>
        /// The id stays null until OnThirdPartSDKLogin stores it. Until then each call sends a new
        /// ReqThirdPartUID request and returns null.
        /// </summary>
        public string GetThirdPartUID()
        {
            if (m_strThirdPartUID == null)
            {
                CallJava("ReqThirdPartUID", null);
            }
            else
                Debug.Log("## GetThirdPartUID return id:" + m_strThirdPartUID);

            return m_strThirdPartUID;
        }

        // 请求Moby平台ID（在第三方登录成功以后）
        public void ReqEvvorioUID()
        {
            Debug.Log("### ReqEvvorioUID()");
            CallJava("ReqEvvorioUID", null);
        }

        /// <summary>
        /// Only the first id is kept. OnEvvorioLogout clears it so the next login can set it.
        /// </summary>
        public void OnEvvorioLogin(String strID)
        {
            Debug.Log("### GameApp.OnEvvorioLogin:" + strID);
            if (m_strEvvorioPlatformId == null)
                m_strEvvorioPlatformId = strID;
        }

        public void OnEvvorioLoginFailed(String strReason)
        {
            Debug.LogError("### GameApp.OnSDKLoginFailed:" + strReason);
        }

        /// <summary>
        /// All login-related fields, including the account type, are cleared so the next login can
        /// store fresh values. Lua is told last, after the state is already reset.
        /// </summary>
        public void OnEvvorioLogout(string strFoo)
        {
            Debug.Log("### OnEvvorioLogout");
            m_strThirdPartUID = null;
            m_strEvvorioPlatformId = null;
            strPlatformData = null;
            m_strChannelId = null;
            account_tp = 0;
            SLuaHelper.DoString(null, "game_director:onSDKLogout()");
        }

		public void IOSHotfixLogout(string strFoo)
        {
            Debug.Log("### IOSHotfixLogout");
            SLuaHelper.DoString(null, "game_director:iOSHotfixLogout()");
        }

        /// <summary>
        /// The same request-then-return pattern as GetThirdPartUID. A null result means the request
        /// was sent and the id is not known yet.
        /// </summary>
        public string GetEvvorioUID()
        {
            if (m_strEvvorioPlatformId == null)
            {
                if (IsEditor())
                {
                }
                else
                    CallJava("GetEvvorioUID", null);
            }
            return m_strEvvorioPlatformId;
        }
		
		/// <summary>
		/// The native method always receives the fixed string 0.0.0. SetPlatformData is the setter
		/// that stores platform data.
		/// </summary>
		public void ReqPlatformData()
        {
             Debug.Log("### GameApp.ReqPlatformData()");
            CallJava("ReqPlatformData", new string[] {"0.0.0"});
        }

        /// <summary>
        /// Call back of calling sdk to get platform user data.
        /// </summary>
        /// <param name="data">Data.</param>
        public void SetPlatformData(string data)
        {
            Debug.Log("## SetPlatformData:" + data);
            strPlatformData = data;
        }

        public string GetPlatformData()
        {
            return this.strPlatformData;
        }

        /// <summary>
        /// The string parameter is ignored; any call simply sets the flag.
        /// </summary>
        public void SetHaveHotFix(string foo)
        {
            bHaveHotFix = true;
        }

        public void SetHaveForceUpdate(string foo)
        {
            bHaveForceUpdate = true;
        }

        public bool IsHaveHotFix()
        {
            return bHaveHotFix;
        }

        public bool IsHaveForceUpdate()
        {
            return bHaveForceUpdate;
        }

        /// <summary>
        /// Channel ID返回
        /// </summary>
        /// <param name="strChannelId"></param>
        public void SetChannelID(string strChannelId)
        {
            Debug.Log("### setChannelID()" + strChannelId);
            m_strChannelId = strChannelId;
        }

        /// <summary>
        /// 获取ChannelID
        /// </summary>
        /// <returns></returns>
        public string GetChannelID()
        {
            // In the editor branch a fixed channel 998 is returned without being stored. Elsewhere
            // a null field triggers getChannelID and null is returned this time.
            if (this.m_strChannelId == null)
            {
                if (IsEditor())
                    return "998";
                else
                    CallJava("getChannelID", null);
            }
            return m_strChannelId;
        }

        ///获取、设置整包版本号
        public void SetPackageVersion(string ver)
        {
            m_strPackageVer = ver;
        }

        public string GetPackageVersion()
        {
            return m_strPackageVer;
        }

        //获取、设置热更版本号
        public void SetHotfixVersion(string ver)
        {
            m_strHotfixVer = ver;
        }

        public string GetHotfixVersion()
        {
            return m_strHotfixVer;
        }

        //-----------------------------------------------------------------------
        // Assets Version Callback
        //-----------------------------------------------------------------------
        private void LoadVerCallback( string str )
        {
        }

        //-----------------------------------------------------------------------
        // Version Check
        //-----------------------------------------------------------------------
        public void OnVersionCheck()
        {
            // versionCheck is sent with a single empty string argument.
            CallJava("versionCheck", new string[]{string.Empty});
        }


        //-----------------------------------------------------------------------
        // Quit
        //-----------------------------------------------------------------------
        public static void Quit()
        {
			Application.Quit();
        }

        /// <summary>
        /// 日志
        /// </summary>
        public void LogEvent(string strAction, string strEvent)
        {
            CallJava("sendLog", new string[]{strAction, strEvent});
        }

        /// <summary>
        /// This sends exactly the same sendLog call as LogEvent.
        /// </summary>
        public void LogEventFB(string strAction, string strEvent)
        {
            CallJava("sendLog", new string[]{strAction, strEvent});
        }

        /// <summary>
        /// 向Moby平台发送推送消息的Token
        /// </summary>
        public void SendNotifyTokenToSDKPlatform()
        {
            // The system language is passed as a two-letter ISO code.
            string strLang = LanguageHelper.Get2LetterISOCodeFromSystemLanguage();
            this.CallJava("sendNotifyTokenToEvvorioPlatfom", new string[] { strLang });
        }

        /// <summary>
        /// 跳转到Google Play
        /// </summary>
        public void JumpToGoogleStore()
        {
            CallJava("launchAppDetail", null);
        }

        private int account_tp = 0;
        public void SetAccountType(string tp)
        {
            // int.Parse throws on text that is not a number, such as an empty string. Unlike
            // SetOS, this setter does not catch that.
            account_tp = int.Parse(tp);
        }

        public int getAccountType()
        {
            if (account_tp == 0)
            {
            }
            // 0 means no type has been set; OnEvvorioLogout also returns it to 0.
            return account_tp;
        }

        /// <summary>
        /// 0 g+  ,1 QQ , 2 test
        /// </summary>
        /// <param name="tp"></param>
        public void bindThirAccount(int tp)
        {
            CallJava("bindThrAccount", new string[]{ tp.ToString() });
        }
        /// <summary>
        /// 0 g+  ,1 QQ , 2 test
        /// </summary>
        public void switchTriAccount(int tp)
        {
            CallJava("switchTriAccount", new string[] { tp.ToString() });
        }

        public void OnBindGuest(string rst)
        {
            // Only the exact string 0 counts as success. Any other value, null included, runs the
            // Lua failure handler.
            if (rst == "0")
            {
                SLuaHelper.DoString(null, "game_director:bindGuestSuccess()");
            }
            else
            {
                SLuaHelper.DoString(null, "game_director:bindGuestFailed()");
            }
        }
        /// <summary>
        /// This builds a real java.lang.String[] through java.lang.reflect.Array, so the Java
        /// method receives one array argument. Each element is copied into a new Java String.
        /// </summary>
        private AndroidJavaObject javaArrayFromCS(string[] values)
        {
            AndroidJavaClass arrayClass = new AndroidJavaClass("java.lang.reflect.Array");
            AndroidJavaObject arrayObject = arrayClass.CallStatic<AndroidJavaObject>("newInstance",
                            new AndroidJavaClass("java.lang.String"), values.Length);

            for (int i = 0; i < values.Length; ++i)
            {
                // Array.set is called once per element, in index order.
                arrayClass.CallStatic("set", arrayObject, i, new AndroidJavaObject("java.lang.String", values[i]));
            }

            return arrayObject;
        }

        private AndroidJavaObject _mActivity;
        /// <summary>
        /// 请求商品详情
        /// </summary>
        /// <param name="productIds"></param>
        public void ReqProductSkuDetails(string[] productIds)
        {
            // Android bypasses CallJava here. CallJava's params array would spread the ids out as
            // separate Java arguments, while this method needs one String[].
            if (m_UseSDKLogin)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    if (_mActivity == null)
                    {
                        // 声明一个 AndroidJavaClass 对象，对接 com.unity3d.player.UnityPlayer。
                        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        _mActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
                    }
                    // _mActivity is shared with CallJava, so whichever runs first fetches and
                    // caches the activity.
                    _mActivity.Call("getProductSkuDetails", javaArrayFromCS(productIds));
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // On iOS the string array becomes CallJava's params array, so each product id
                    // is one argument to the bridge.
                    CallJava("getProductSkuDetails", productIds);
                }
            }
        }

        /// <summary>
        /// The public field names match the JSON keys that JsonUtility fills by name. SetSkuDetail
        /// reads only productId, price_currency_code, price_amount_micros and price.
        /// </summary>
        [Serializable()]
        private struct stSkuDetail
        {
            public string productId;
            public string type;
            public string price;
            public string price_amount_micros;
            public string price_currency_code;
            public String title;
            public string description;
            public string subscriptionPeriod;
            public string freeTrialPeriod;
            public string introductoryPrice;
            public string introductoryPriceAmountMicros;
            public string introductoryPricePeriod; 
            public string introductoryPriceCycles;
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted Lua string literal.
        /// </summary>
        private static string EscapeLuaString(string value)
        {
            if (value == null)
                return value;
            // Backslashes are escaped first so that the backslashes added for quotes and line
            // breaks are not doubled again. For example, it's becomes it\'s. A null value is
            // returned as null, which the caller's concatenation turns into an empty quoted
            // string.
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        public void SetSkuDetail(string strJson)
        {
            Debug.Log("## SetSkuDetail:" + strJson);
            // END and FAILED are marker strings from the native side; any other text is the data
            // for one SKU.
            if (strJson == "END")
            {
                SLuaHelper.DoString(null, "sku_detail_manager:addFinished()");
            }else
           if (strJson == "FAILED")
            {
                SLuaHelper.DoString(null, "sku_detail_manager:onReqSkuFailed()");
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                stSkuDetail sd = JsonUtility.FromJson<stSkuDetail>(strJson);
                // The four values become single-quoted Lua arguments. For example:
                // sku_detail_manager:addSkuDetail('gem_100', 'USD', '990000', '$0.99' ). The
                // micros amount stays a string.
                String line = "sku_detail_manager:addSkuDetail('" + EscapeLuaString(sd.productId) + "', '" + EscapeLuaString(sd.price_currency_code) + "', '" + EscapeLuaString(sd.price_amount_micros) + "', '" + EscapeLuaString(sd.price) + "' )";
                Debug.Log("## Lua line:" + line);
                SLuaHelper.DoString(null, line);
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // On iOS the received text is placed as-is between the parentheses, so it must
                // already be a valid Lua argument list.
                string str = "sku_detail_manager:addSkuDetail(" + strJson + ")";
                Debug.Log("## Lua line:" + str);
                SLuaHelper.DoString(null, str);
            }
        }

        /// <summary>
        /// 有的渠道没有好的SDK方法获取商品信息的，所以自己会去定义。在支付页面有一些描述信息。所以我们需要type、product_id、cfg_id。（产品策划会说明我们的商品描述信息的type）
        /// Mobile
        /// </summary>
        public void ReqCharge(string strProductId, string strType, string strCfgId, string strNum,string currency_code,string strPrice,string strPlayerId,string strServerId)
        {
            Debug.Log("## ReqCharge type:" + strType);
            CallJava("reqCharge", new string[] { strProductId, strType, strCfgId, strNum, currency_code, strPrice, strPlayerId, strServerId });
        }

        /// <summary>
        /// Cancel and failure both report false to Lua, so Lua cannot tell them apart.
        /// </summary>
        public void onChargeCancel()
        {
            SLuaHelper.DoString(null, "sku_detail_manager:onChargeResult(false)");
        }

        public void onChargeSuccess()
        {
            SLuaHelper.DoString(null, "sku_detail_manager:onChargeResult(true)");
        }

        public void onChargeFail()
        {
            SLuaHelper.DoString(null, "sku_detail_manager:onChargeResult(false)");
        }

        public void UpdateAlert()
        {
            SLuaHelper.DoString(null, "game_director:updateAlert()");
        }

		private int os = -1;
        public void SetOS(string strValue)
        {
            try
            {
                // If parsing fails, os keeps its previous value, which is -1 at start, and both
                // errors are logged.
                os = int.Parse( strValue );
            }
            catch( Exception e )
            {
                Debug.LogError( "Unknow OS:" + strValue );
                Debug.LogError( e.ToString() );
            }
        }

        public int GetOS()
        {
            // Only a positive value from SetOS is used. Otherwise the platform decides: 2 for
            // Android, 3 for iPhone, and 4 for the editor check or any other platform.
            if( os > 0 ) return os;

            if( IsEditor() ) return 4;

            if( Application.platform == RuntimePlatform.Android ) return 2;
            if( Application.platform == RuntimePlatform.IPhonePlayer ) return 3;
            
            return 4;
        }

        public string GetPlatform()
        {
            if( IsEditor() ) return "editor";
            if( Application.platform == RuntimePlatform.Android ) return "googleplay";
            if( Application.platform == RuntimePlatform.IPhonePlayer ) return "ios";
            // Platforms other than the editor, Android and iPhone get an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Unlike GetThirdPartUID, this returns the stored id without requesting it when null.
        /// </summary>
        public string GetUserid()
        {
            return m_strThirdPartUID;
        }

        /// <summary>
        /// Like device_sys and device_model, this reads "default" until the native side sets it.
        /// </summary>
        private string udid = "default";

        public void SetUdid(string strValue)
        {
            udid = strValue;
        }

        public string GetUdid()
        {
            return udid;
        }

        private string device_sys = "default";
        public void SetDeviceSys(string strValue)
        {
            device_sys = strValue;
        }

        public string GetDeviceSys()
        {
            return device_sys;
        }

        private string device_model = "default";
        public void SetDeviceModel(string strValue)
        {
            device_model = strValue;
        }

        public string GetDeviceModel()
        {
            return device_model;
        }

        private int device_ram = 0;
        public void SetDeviceRam(string strValue)
        {
            try
            {
                // Text that cannot be parsed is ignored silently, leaving the previous value,
                // which is 0 at start.
                device_ram = int.Parse(strValue);
            }
            catch (Exception)
            {
                
            }
        }

        public int GetDeviceRam()
        {
            return device_ram;
        }

        /// <summary>
        /// Sends every native request in this class. With m_UseSDKLogin off it only logs. On
        /// Android the UnityPlayer's current activity is fetched once, cached in _mActivity, and
        /// the named Java method is called on it. On iPhone the name and arguments go to
        /// IOSNativeMethods.callObjc. On any other platform nothing happens.
        /// </summary>
        public void CallJava(string strFuncName, params object[] args)
        {
            if (m_UseSDKLogin)
            {
                if (Application.platform == RuntimePlatform.Android)
                {
                    if (_mActivity == null)
                    {
                        // 声明一个 AndroidJavaClass 对象，对接 com.unity3d.player.UnityPlayer。
                        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                        _mActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
                    }

                    // Callers that pass a literal null get a null params array, and the method is
                    // then called with no arguments at all.
                    if (args != null)
                    {
                        _mActivity.Call(strFuncName, args);
                    }
                    else
                    {
                        _mActivity.Call(strFuncName);
                    }
                }
                else if (Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // On iOS, args is passed unchanged, null included.
                    IOSNativeMethods.callObjc(strFuncName, args);
                }
            }
            else
            {
                Debug.Log("## Ignore CallJava:" + strFuncName);
            }
        }

        void OnApplicationQuit()
        {
            Debug.Log("OnApplicationQuit");
        }

        void Application_logMessageReceived(String condition, String stackTrace, LogType type)
        {
            
            if (type == LogType.Exception || (type == LogType.Assert && !(string.IsNullOrEmpty(stackTrace)) ))
            {
                // 断言错误既有 stackTrace 信息
                Debug.LogError(stackTrace);
            }
        }

        /// <summary>
        /// Runs a full cleanup in a fixed order: SLua's cache entries for destroyed objects, then
        /// unused assets, then a managed collection.
        /// </summary>
        public static void GC()
        {
            SLua.ObjectCache.ClearAllDestroyedObject();
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
        }

        public static bool IsEditor()
        {
            return false;
        }

        /// <summary>
        /// This casts the App singleton to GameApp. If the instance is another type, the cast gives
        /// null and the field access throws.
        /// </summary>
        public static bool IsSDKLogin()
        {
            return (App.GetInstance() as GameApp).m_UseSDKLogin;
        }

          public void SDKLoginStep(string step)
        {
            sdk_step = step;
        }

        public string getSDKLoginStep()
        {
            return sdk_step;
        }

        public void SDKLoginError(string error)
        {
            sdk_error = error;
        }

        public string getSDKLoginError()
        {
            return sdk_error;
        }

        /// <summary>
        /// The login step reads "-1" until SDKLoginStep is first called; sdk_error stays null until
        /// SDKLoginError is called.
        /// </summary>
        private string sdk_step = "-1";
        private string sdk_error;

        /// <summary>
        /// A static lock that serialises reading and updating lastPostTime in the static log
        /// handler.
        /// </summary>
        private static object locker = new object();

        private static float lastPostTime = 0f;
        /// <summary>
        /// Only errors and exceptions are posted. Because lastPostTime starts at 0, nothing is
        /// posted during the first 120 seconds of Time.time. For example, an error at 130s posts,
        /// one at 200s is skipped, and one at 251s posts.
        /// </summary>
        private static void OnApplicationLogMessageReceived(string condition, string stackTrace, LogType type)
        {
            lock (locker)
            {
                string strType = null;
                if (type == LogType.Exception)
                {
                    strType = "exception";
                }
                else if (type == LogType.Error)
                {
                    strType = "error";
                }

                if (strType != null)
                {
                    // A Time.time lower than the last post bypasses the throttle, so the post goes
                    // out at once.
                    if( Time.time < lastPostTime )
                    {
                        // 切换场景
                    }
                    else if( Time.time - lastPostTime < 120.0f )
                    {
                        return;
                    }

                    lastPostTime = Time.time;
                    // The handler is static, so the post coroutine runs on the App instance.
                    Sylania.App._instance.StartCoroutine(PostError(strType, condition + "\r\n" + stackTrace));
                }
            }
        }

        //-----------------------------------
        // Error Post
        //-----------------------------------
        public static IEnumerator PostError(string strType, string strInfo)
        {
            // Only iPhone and Android have an endpoint; everywhere else url stays null and nothing
            // is sent.
            string url = null;
            string id = null;
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                id = "ios";
                url = "http://errorlog-ios.example/api/errorlog";
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                id = "android";
                url = "http://errorlog-android.example/api/errorlog";
            }

            if (url != null)
            {
                WWWForm form = new WWWForm();
                form.AddField("platformid", id);
                form.AddField("version", "pw.0.1");
                // DateTime.Today carries only the date, with a midnight time part, and it is
                // formatted in the current culture.
                form.AddField("time", DateTime.Today.ToString());
                form.AddField("log", strType + ": " + strInfo);
                form.AddField("rolename", account);
                // The using block disposes the request only after the yield resumes, when the
                // request has finished.
                using (WWW postData = new WWW(url, form))
                {
                    // put web request and wait it finished.
                    yield return postData;

                    if (postData.error != null)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Losing focus suspends the sound engine and regaining focus wakes it.
        /// </summary>
        void OnApplicationFocus(bool focus)
        {
            if (focus)
            {
                AkSoundEngine.WakeupFromSuspend();
            }
            else
            {
                AkSoundEngine.Suspend();
            }
        }

        /// <summary>
        /// Pause mirrors the focus handling, so one transition may trigger both handlers.
        /// </summary>
        void OnApplicationPause(bool pause)
        {
            if (pause)
            {
                AkSoundEngine.Suspend();
            }
            else
            {
                AkSoundEngine.WakeupFromSuspend();
            }
        }
    }

}
