using UnityEngine;

/// <summary>
/// One cell of the home grid built by HomeMesh.Init, at grid coordinates x, z.
/// </summary>
public class HomeSceneCell : MonoBehaviour
{
	public int x;
	public int z;
}
