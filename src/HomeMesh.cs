using Home;
using UnityEngine;

/// <summary>
/// The home scene's ground: an x by z grid of HomeSceneCell children, and the camera that looks over it.
/// </summary>
public class HomeMesh : MonoBehaviour
{
	// World size of one cell; cell (x, z) sits at (x * cellSize, 0, z * cellSize) under this object.
	public float cellSize = 10f;
	public HomeCamera homeCamera;

	private HomeSceneCell[] cells;

	public void Init(int x, int z)
	{
		// A new grid replaces the one built before.
		if (cells != null)
		{
			foreach (HomeSceneCell old in cells)
			{
				Destroy(old.gameObject);
			}
		}
		cells = new HomeSceneCell[x * z];
		for (int j = 0; j < z; j++)
		{
			for (int i = 0; i < x; i++)
			{
				GameObject go = new GameObject("cell_" + i + "_" + j);
				go.transform.SetParent(transform, false);
				go.transform.localPosition = new Vector3(i * cellSize, 0f, j * cellSize);
				HomeSceneCell cell = go.AddComponent<HomeSceneCell>();
				cell.x = i;
				cell.z = j;
				cells[j * x + i] = cell;
			}
		}
	}

	public void SetHomeCameraEnabled(bool enable)
	{
		homeCamera.gameObject.SetActive(enable);
	}

	public void SetCameraMoveSpeed(float v)
	{
		homeCamera.moveSpeed = v;
	}
}
