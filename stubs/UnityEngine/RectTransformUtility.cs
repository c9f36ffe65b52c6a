// Stand-in for the Unity engine's RectTransformUtility: a screen point taken to a point on a RectTransform's plane.
namespace UnityEngine
{
	public sealed partial class RectTransformUtility
	{
		/// <summary>
		/// With no camera (a screen-space overlay canvas) the screen point is looked at straight along +z; with a
		/// camera, along the camera's ray through it. False when the ray misses the rect's plane.
		/// </summary>
		public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
		{
			localPoint = Vector2.zero;
			Vector3 origin, direction;
			if (cam == null)
			{
				origin = new Vector3(screenPoint.x, screenPoint.y, -100f);
				direction = Vector3.forward;
			}
			else
			{
				Transform eye = cam.transform;
				float x = screenPoint.x / Screen.width * 2f - 1f;
				float y = screenPoint.y / Screen.height * 2f - 1f;
				if (cam.orthographic)
				{
					origin = eye.position + eye.right * (x * cam.orthographicSize * cam.aspect) + eye.up * (y * cam.orthographicSize);
					direction = eye.forward;
				}
				else
				{
					float tan = Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
					origin = eye.position;
					direction = (eye.forward + eye.right * (x * tan * cam.aspect) + eye.up * (y * tan)).normalized;
				}
			}
			Vector3 normal = rect.rotation * Vector3.back;
			float facing = Vector3.Dot(direction, normal);
			if (Mathf.Abs(facing) < 1E-06f)
				return false;
			float distance = Vector3.Dot(rect.position - origin, normal) / facing;
			if (distance < 0f)
				return false;
			localPoint = rect.InverseTransformPoint(origin + direction * distance);
			return true;
		}
	}
}
