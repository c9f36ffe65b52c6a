using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sylania.UI
{
	/// <summary>
	/// Hands the pointer enter/exit events of its object to the listeners Lua sets on it: Set replaces the
	/// listeners, Add appends one, Clear removes them all.
	/// </summary>
	public class HoverHandler : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
	{
		private Action<PointerEventData> _onEnter;
		private Action<PointerEventData> _onExit;

		public void SetEnterListener(Action<PointerEventData> listener) { _onEnter = listener; }
		public void SetExitListener(Action<PointerEventData> listener) { _onExit = listener; }
		public void AddEnterListener(Action<PointerEventData> listener) { _onEnter += listener; }
		public void AddExitListener(Action<PointerEventData> listener) { _onExit += listener; }
		public void ClearEnterListener() { _onEnter = null; }
		public void ClearExitListener() { _onExit = null; }

		public void OnPointerEnter(PointerEventData eventData)
		{
			if (_onEnter != null) _onEnter(eventData);
		}

		public void OnPointerExit(PointerEventData eventData)
		{
			if (_onExit != null) _onExit(eventData);
		}
	}
}
