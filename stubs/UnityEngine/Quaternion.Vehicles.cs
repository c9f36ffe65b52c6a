// Stand-in for the Unity engine's Quaternion (the vehicles' part): the rotation as an angle in degrees about an axis.
using System;

namespace UnityEngine
{
	public partial struct Quaternion
	{
		public void ToAngleAxis(out float angle, out Vector3 axis)
		{
			Quaternion q = Normalize(this);
			float w = Mathf.Clamp(q.w, -1f, 1f);
			angle = (float)(2.0 * Math.Acos(w) * 180.0 / Math.PI);
			float s = Mathf.Sqrt(1f - w * w);
			axis = s < 1e-6f ? new Vector3(1, 0, 0) : new Vector3(q.x / s, q.y / s, q.z / s);
		}
	}
}
