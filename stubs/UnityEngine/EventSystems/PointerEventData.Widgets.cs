// Stand-in for the Unity engine's EventSystems.PointerEventData: the raycast of the press and the camera it came through.
namespace UnityEngine.EventSystems
{
	public partial class PointerEventData
	{
		public RaycastResult pointerPressRaycast { get; set; }

		public Camera pressEventCamera
		{
			get
			{
				BaseRaycaster module = pointerPressRaycast.module;
				return module != null ? module.eventCamera : null;
			}
		}
	}
}
