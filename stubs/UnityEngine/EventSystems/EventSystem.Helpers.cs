// Stand-in for the Unity engine's EventSystems.EventSystem: the current one is the last enabled; it has no raycaster
// modules (nothing is drawn), so a raycast hits nothing.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	public partial class EventSystem
	{
		public static EventSystem current { get; set; }

		public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
		{
			raycastResults.Clear();
		}

		void OnEnable()
		{
			current = this;
		}

		void OnDisable()
		{
			if (current == this)
				current = null;
		}
	}
}
