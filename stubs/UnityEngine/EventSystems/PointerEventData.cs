// Stand-in for the Unity engine's EventSystems.PointerEventData: the data of a pointer (mouse/touch) event.
namespace UnityEngine.EventSystems
{
	public partial class PointerEventData : BaseEventData
	{
		public PointerEventData(EventSystem eventSystem) : base(eventSystem)
		{
		}
	}
}
