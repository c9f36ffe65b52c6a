using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sylania.UI
{
	/// <summary>
	/// Hands the drop events of its object to the listeners Lua sets on it: Set replaces the listeners,
	/// Add appends one, Clear removes them all.
	/// </summary>
	public class DropHandler : MonoBehaviour, IDropHandler
	{
		private Action<PointerEventData> _onDrop;

		public void SetDropListener(Action<PointerEventData> listener) { _onDrop = listener; }
		public void AddDropListener(Action<PointerEventData> listener) { _onDrop += listener; }
		public void ClearDropListener() { _onDrop = null; }

		public void OnDrop(PointerEventData eventData)
		{
			if (_onDrop != null) _onDrop(eventData);
		}
	}
}
