using UnityEngine;

namespace Sylania.Game.Unity
{
	/// <summary>
	/// Keeps the viewer (a camera's transform) on an orbit around this object: distance away, pitch degrees
	/// above the horizon and yaw degrees around the up axis, looking at the object; the viewer moves to its
	/// place on the orbit at lerpSpeed. With useMouseInput the mouse turns the orbit (yawSpeed and
	/// pitchSpeed degrees per unit of mouse movement, times yawFactor and pitchFactor). Transition turns it
	/// to a given pitch and yaw over the following frames. With checkCollision the viewer stops
	/// collisionDistance short of whatever lies between it and the object.
	/// </summary>
	public class OrbitViewer : MonoBehaviour
	{
		public Transform viewer;
		public bool useMouseInput;
		public bool checkCollision;
		public float lerpSpeed = 10f;
		public float collisionDistance = 0.5f;
		public float distance = 10f;
		public float pitch = 30f;
		public float yaw;
		public float pitchSpeed = 5f;
		public float pitchFactor = 1f;
		public float yawSpeed = 5f;
		public float yawFactor = 1f;

		private bool _transition;
		private float _targetPitch;
		private float _targetYaw;

		public void Transition(float toPitch, float toYaw)
		{
			_transition = true;
			_targetPitch = toPitch;
			_targetYaw = toYaw;
		}

		void LateUpdate()
		{
			if (viewer == null)
			{
				return;
			}
			float step = Mathf.Clamp(lerpSpeed * Time.deltaTime, 0f, 1f);
			if (_transition)
			{
				pitch = Mathf.Lerp(pitch, _targetPitch, step);
				yaw = Mathf.Lerp(yaw, _targetYaw, step);
				if (Mathf.Abs(pitch - _targetPitch) < 0.01f && Mathf.Abs(yaw - _targetYaw) < 0.01f)
				{
					pitch = _targetPitch;
					yaw = _targetYaw;
					_transition = false;
				}
			}
			if (useMouseInput)
			{
				yaw += Input.GetAxis("Mouse X") * yawSpeed * yawFactor;
				pitch -= Input.GetAxis("Mouse Y") * pitchSpeed * pitchFactor;
			}

			Quaternion rotation = Quaternion.Euler(pitch, yaw, 0f);
			Vector3 back = rotation * Vector3.back;
			float reach = distance;
			RaycastHit hit;
			if (checkCollision && Physics.Raycast(transform.position, back, out hit, distance))
			{
				reach = Mathf.Max(0f, hit.distance - collisionDistance);
			}
			viewer.position = Vector3.Lerp(viewer.position, transform.position + back * reach, step);
			viewer.rotation = rotation;
		}
	}
}
