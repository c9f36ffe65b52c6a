using BitBenderGames;
using System;
using UnityEngine;

namespace Home
{
	/// <summary>
	/// The home scene's camera. It glides to look at a target and then calls back, zooms within the
	/// touch camera's zoom limits, and keeps the point it looks at inside the touch camera's boundary.
	/// </summary>
	[RequireComponent(typeof(Camera), typeof(MobileTouchCamera))]
	public class HomeCamera : MonoBehaviour
	{
		// Ground units per second of a LookAt given no time (HomeMesh.SetCameraMoveSpeed); 0 jumps.
		public float moveSpeed;

		private Camera m_Camera;
		private MobileTouchCamera m_TouchCamera;
		private Transform m_Transform;
		private float m_DefaultZoom;

		private bool m_Moving;
		private Vector3 m_MoveFrom;
		private Vector3 m_MoveTo;
		private float m_MoveTime;
		private float m_MoveElapsed;
		private Action m_MoveCallback;

		void Awake()
		{
			m_Transform = transform;
			m_Camera = GetComponent<Camera>();
			m_TouchCamera = GetComponent<MobileTouchCamera>();
			m_DefaultZoom = Zoom;
		}

		void LateUpdate()
		{
			if (!m_Moving)
			{
				return;
			}
			m_MoveElapsed += Time.deltaTime;
			float k = m_MoveTime > 0f ? Mathf.Clamp01(m_MoveElapsed / m_MoveTime) : 1f;
			m_Transform.position = Vector3.Lerp(m_MoveFrom, m_MoveTo, k);
			if (k >= 1f)
			{
				m_Moving = false;
				Action callback = m_MoveCallback;
				m_MoveCallback = null;
				if (callback != null)
				{
					callback();
				}
			}
		}

		// Orthographic size or field of view, whichever the camera uses.
		private float Zoom
		{
			get { return m_Camera.orthographic ? m_Camera.orthographicSize : m_Camera.fieldOfView; }
			set
			{
				if (m_Camera.orthographic)
				{
					m_Camera.orthographicSize = value;
				}
				else
				{
					m_Camera.fieldOfView = value;
				}
			}
		}

		/// <summary>
		/// Moves the view over sec seconds (at moveSpeed if sec is 0) until it looks at target, shifted
		/// on the ground by dir (x, z) and kept inside the boundary, then calls callback. The camera
		/// keeps its height and angle. The effect parameters name nothing that is here and are not used.
		/// </summary>
		public void LookAt(Transform target, Vector2 dir, float sec, Action callback, string effectParam, string effectParam2)
		{
			Vector3 lookPos = target.position + new Vector3(dir.x, 0f, dir.y);
			lookPos.x = Mathf.Clamp(lookPos.x, m_TouchCamera.BoundaryMin.x, m_TouchCamera.BoundaryMax.x);
			lookPos.z = Mathf.Clamp(lookPos.z, m_TouchCamera.BoundaryMin.y, m_TouchCamera.BoundaryMax.y);
			// Back along the view ray from the looked-at point up to the camera's height.
			Vector3 forward = m_Transform.forward;
			Vector3 position = m_Transform.position;
			m_MoveFrom = position;
			m_MoveTo = lookPos + forward * ((position.y - lookPos.y) / forward.y);
			if (sec <= 0f && moveSpeed > 0f)
			{
				sec = Vector3.Distance(m_MoveFrom, m_MoveTo) / moveSpeed;
			}
			m_MoveTime = sec;
			m_MoveElapsed = 0f;
			m_MoveCallback = callback;
			m_Moving = true;
		}

		public void setCameraZoom(float zoom)
		{
			Zoom = Mathf.Clamp(zoom, m_TouchCamera.CamZoomMin, m_TouchCamera.CamZoomMax);
		}

		/// <summary>
		/// Drops the zoom set by setCameraZoom: back to the zoom the camera started with.
		/// </summary>
		public void dispointZoom()
		{
			Zoom = m_DefaultZoom;
		}

		/// <summary>
		/// The ground area (x from xMin to xMax, z from zMin to zMax) that the camera may look at.
		/// </summary>
		public void SetCameraBoundary(float xMin, float xMax, float zMin, float zMax)
		{
			m_TouchCamera.BoundaryMin = new Vector2(xMin, zMin);
			m_TouchCamera.BoundaryMax = new Vector2(xMax, zMax);
		}

		public MobileTouchCamera getTouchCamera()
		{
			return m_TouchCamera;
		}
	}
}
