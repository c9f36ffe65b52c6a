using UnityEngine;

namespace Sylania.Unity
{
	/// <summary>
	/// Springs its object's local scale from fromScale to toScale: the scale is pulled toward toScale by
	/// motionK times the distance left and slowed by damp times its speed, and the spring stops once it
	/// rests there.
	/// </summary>
	public class Spring : MonoBehaviour
	{
		public float motionK;
		public float damp;
		public Vector3 fromScale;
		public Vector3 toScale;

		private Vector3 _velocity;

		/// <summary>Springs the object up from nothing to its present scale.</summary>
		public static Spring CreateSpring(GameObject go, float motionK, float damp)
		{
			return CreateSpring(go, Vector3.zero, go.transform.localScale, motionK, damp);
		}

		public static Spring CreateSpring(GameObject go, Vector3 fromScale, Vector3 toScale, float motionK, float damp)
		{
			Spring spring = go.GetComponent<Spring>();
			if (spring == null)
			{
				spring = go.AddComponent<Spring>();
			}
			spring.fromScale = fromScale;
			spring.toScale = toScale;
			spring.motionK = motionK;
			spring.damp = damp;
			spring._velocity = Vector3.zero;
			spring.enabled = true;
			go.transform.localScale = fromScale;
			return spring;
		}

		void Update()
		{
			float deltaTime = Time.deltaTime;
			Vector3 scale = transform.localScale;
			_velocity += ((toScale - scale) * motionK - _velocity * damp) * deltaTime;
			scale += _velocity * deltaTime;
			if ((toScale - scale).sqrMagnitude < 1e-6f && _velocity.sqrMagnitude < 1e-6f)
			{
				scale = toScale;
				enabled = false;
			}
			transform.localScale = scale;
		}
	}
}
