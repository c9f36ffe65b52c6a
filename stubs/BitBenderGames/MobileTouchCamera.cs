// Stand-in for BitBenderGames' Mobile Touch Camera (touch pan/zoom camera package): keeps the boundary and zoom limits set on it.
using UnityEngine;

namespace BitBenderGames
{
	public partial class MobileTouchCamera : MonoBehaviour
	{
		// Ground area (x, z) the camera may look at.
		public Vector2 BoundaryMin { get; set; }
		public Vector2 BoundaryMax { get; set; }
		public float CamZoomMin { get; set; }
		public float CamZoomMax { get; set; }
	}
}
