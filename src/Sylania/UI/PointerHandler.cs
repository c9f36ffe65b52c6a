using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Sylania.UI
{
	/// <summary>
	/// Hands the pointer events of its object to the listeners Lua sets on it: Set replaces the listeners,
	/// Add appends one, Clear removes them all. A click that comes within the click duration of the one
	/// before is a double click and goes to the double-click listeners instead of the click listeners.
	/// </summary>
	public class PointerHandler : MonoBehaviour, IPointerUpHandler, IPointerDownHandler, IPointerClickHandler
	{
		private Action<PointerEventData> _onUp;
		private Action<PointerEventData> _onDown;
		private Action<PointerEventData> _onClick;
		private Action<PointerEventData> _onDoubleClick;
		private float _clickDuration = 0.3f;
		private float _lastClickTime = float.NegativeInfinity;

		public void SetUpListener(Action<PointerEventData> listener) { _onUp = listener; }
		public void SetDownListener(Action<PointerEventData> listener) { _onDown = listener; }
		public void SetClickListener(Action<PointerEventData> listener) { _onClick = listener; }
		public void SetDoubleClickListener(Action<PointerEventData> listener) { _onDoubleClick = listener; }

		public void AddUpListener(Action<PointerEventData> listener) { _onUp += listener; }
		public void AddDownListener(Action<PointerEventData> listener) { _onDown += listener; }
		public void AddClickListener(Action<PointerEventData> listener) { _onClick += listener; }
		public void AddDoubleClickListener(Action<PointerEventData> listener) { _onDoubleClick += listener; }

		public void ClearUpListener() { _onUp = null; }
		public void ClearDownListener() { _onDown = null; }
		public void ClearClickListener() { _onClick = null; }
		public void ClearDoubleClickListener() { _onDoubleClick = null; }

		/// <summary>The longest time in seconds between two clicks that still makes them a double click.</summary>
		public void SetClickDuration(float duration)
		{
			_clickDuration = duration;
		}

		public void OnPointerUp(PointerEventData eventData)
		{
			if (_onUp != null) _onUp(eventData);
		}

		public void OnPointerDown(PointerEventData eventData)
		{
			if (_onDown != null) _onDown(eventData);
		}

		public void OnPointerClick(PointerEventData eventData)
		{
			float now = Time.unscaledTime;
			if (now - _lastClickTime <= _clickDuration)
			{
				// A third click starts over rather than making a second double click.
				_lastClickTime = float.NegativeInfinity;
				if (_onDoubleClick != null) _onDoubleClick(eventData);
				return;
			}
			_lastClickTime = now;
			if (_onClick != null) _onClick(eventData);
		}
	}
}
