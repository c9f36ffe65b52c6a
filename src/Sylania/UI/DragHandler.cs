using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sylania.UI
{
	/// <summary>
	/// Hands the drag events (begin, drag, end) of its object to the listeners Lua sets on it: Set replaces
	/// the listeners, Add appends one, Clear removes them all.
	/// </summary>
	public class DragHandler : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
	{
		private Action<PointerEventData> _onBegin;
		private Action<PointerEventData> _onDrag;
		private Action<PointerEventData> _onEnd;

		public void SetBeginListener(Action<PointerEventData> listener) { _onBegin = listener; }
		public void SetDragListener(Action<PointerEventData> listener) { _onDrag = listener; }
		public void SetEndListener(Action<PointerEventData> listener) { _onEnd = listener; }
		public void AddBeginListener(Action<PointerEventData> listener) { _onBegin += listener; }
		public void AddDragListener(Action<PointerEventData> listener) { _onDrag += listener; }
		public void AddEndListener(Action<PointerEventData> listener) { _onEnd += listener; }
		public void ClearBeginListener() { _onBegin = null; }
		public void ClearDragListener() { _onDrag = null; }
		public void ClearEndListener() { _onEnd = null; }

		public void OnBeginDrag(PointerEventData eventData)
		{
			if (_onBegin != null) _onBegin(eventData);
		}

		public void OnDrag(PointerEventData eventData)
		{
			if (_onDrag != null) _onDrag(eventData);
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			if (_onEnd != null) _onEnd(eventData);
		}
	}
}
