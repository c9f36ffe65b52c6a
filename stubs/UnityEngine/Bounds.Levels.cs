// Stand-in for the Unity engine's Bounds: Expand, which grows the box on every side.
namespace UnityEngine
{
	public partial struct Bounds
	{
		/// <summary>Grows the box by amount along each axis (half of it on each side).</summary>
		public void Expand(float amount)
		{
			m_Extents += new Vector3(amount, amount, amount) * 0.5f;
		}
	}
}
