// Stand-in for the Unity engine's EventSystems.BaseEventData: the data an event handler gets.
namespace UnityEngine.EventSystems
{
	public partial class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem)
		{
		}
	}
}
