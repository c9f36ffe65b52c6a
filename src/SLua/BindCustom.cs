using UnityEngine;
using System;
using SLua;
using Lua = SLua.LuaSvr;

namespace SLua {
	/// <summary>
	/// SLua finds this class through the LuaBinder attribute. The argument sets its place relative
	/// to the other binder classes, so changing it changes when these types are registered compared
	/// with the rest.
	/// </summary>
	[LuaBinder(3)]
	public class BindCustom {
		/// <summary>
		/// Returns one registration callback per script-facing type. Each callback takes the native
		/// Lua state pointer and installs that type's table into it.
		/// </summary>
		public static Action<IntPtr>[] GetBindList() {
			// A type is reachable from scripts only if its reg entry appears here. Removing an
			// entry hides the type from scripts even if its Lua_ wrapper class still compiles.
			// Entries are taken in array order, so nested types such as LevelPoint_LevelPointType
			// and LevelPoint_stPointData stay after LevelPoint. Generic instantiations like List_1_int are bound only for the exact
			// type arguments listed, so scripts cannot use other element types unless more entries
			// are added.
			Action<IntPtr>[] list= {
				Lua_UnityEngine_GameObject.reg,
				Lua_UnityEngine_UI_Extensions_InfiniteScrollSnap.reg,
				Lua_UnityEngine_UI_Extensions_InfiniteScrollExt.reg,
				Lua_Sylania_App.reg,
				Lua_Sylania_Assets_Asset.reg,
				Lua_Sylania_Assets_AssetHandle.reg,
				Lua_Sylania_Assets_AssetLoader.reg,
				Lua_Sylania_Assets_DownloadTask.reg,
				Lua_Sylania_Assets_Helper.reg,
				Lua_Sylania_Assets_Package.reg,
				Lua_Sylania_Assets_PackageManager.reg,
				Lua_Sylania_Assets_VersionData.reg,
				Lua_Sylania_Async_HttpRequest.reg,
				Lua_Sylania_Async_WaitForFrame.reg,
				Lua_Sylania_ConvertUtils.reg,
				Lua_Sylania_DirectoryUtils.reg,
				Lua_Sylania_FileUtils.reg,
				Lua_Sylania_JsonUtils.reg,
				Lua_Sylania_MathUtils.reg,
				Lua_Sylania_ObjectCaches.reg,
				Lua_Sylania_Diagnostics_DebugUtils.reg,
				Lua_Sylania_Diagnostics_FPSCounter.reg,
				Lua_Sylania_Diagnostics_ELogLevel.reg,
				Lua_Sylania_Diagnostics_Logger.reg,
				Lua_Sylania_Localization_StringProvider.reg,
				Lua_Sylania_Net_TcpConnection.reg,
				Lua_Sylania_Serializer.reg,
				Lua_Sylania_UI_DragHandler.reg,
				Lua_Sylania_UI_DropHandler.reg,
				Lua_Sylania_UI_HoverHandler.reg,
				Lua_Sylania_UI_PointerHandler.reg,
				Lua_Sylania_Unity_Billboard.reg,
				Lua_Sylania_Unity_Spring.reg,
				Lua_ShakeCamera.reg,
				Lua_Sylania_Game_Bridge_BehaviourHandle.reg,
				Lua_Sylania_UnityBridge.reg,
				Lua_Sylania_Game_Bridge_CollisionDispatcher.reg,
				Lua_Sylania_Game_GameApp.reg,
				Lua_Sylania_Game_GameLogger.reg,
				Lua_ActorBase.reg,
				Lua_LevelManager.reg,
				Lua_RTSHelper.reg,
				Lua_ShipBattleLevelManager.reg,
				Lua_Soldier.reg,
				Lua_Tank.reg,
				Lua_TrailerBody.reg,
				Lua_UIHeadInfo.reg,
				Lua_VehicleSteering.reg,
				Lua_VFX.reg,
				Lua_PwSDKHelper.reg,
				Lua_HexMapLua.reg,
				Lua_Home_HomeCamera.reg,
				Lua_HomeEntity.reg,
				Lua_HomeMesh.reg,
				Lua_HomeResShip.reg,
				Lua_HomeSceneCell.reg,
				Lua_LevelCamera.reg,
				Lua_LevelMonster.reg,
				Lua_LevelPoint.reg,
				Lua_LevelPoint_LevelPointType.reg,
				Lua_LevelPoint_stPointData.reg,
				Lua_OperationTrigger.reg,
				Lua_PathPoint.reg,
				Lua_PathPointManager.reg,
				Lua_ViewTrigger.reg,
				Lua_ShadowProjector.reg,
				Lua_ResChecker.reg,
				Lua_UsingResourceChecker.reg,
				Lua_TransformTool.reg,
				Lua_CSVFileHelper.reg,
				Lua_UnityEngine_UI_Empty4Raycast.reg,
				Lua_ImageText.reg,
				Lua_LinkImageText.reg,
				Lua_LimitGiftHelp.reg,
				Lua_NativeText.reg,
				Lua_NumberEffect.reg,
				Lua_ParticleMask.reg,
				Lua_TavernEventReceiver.reg,
				Lua_TranportSliderHelper.reg,
				Lua_TreeNodeArrows.reg,
				Lua_UnderLineText.reg,
				Lua_Sylania_Game_Unity_OrbitViewer.reg,
				Lua_SoundEngine.reg,
				Lua_WorldMapActor.reg,
				Lua_System_Collections_Generic_List_1_int.reg,
				Lua_System_Collections_Generic_Dictionary_2_int_string.reg,
				Lua_System_String.reg,
				Lua_System_Uri.reg,
				Lua_TweenAction.reg,
			};
			// A new array is built on every call, so a caller that edits the returned list does
			// not change what later calls return.
			return list;
		}
	}
}
