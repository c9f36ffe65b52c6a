using System;
using System.Collections.Generic;
using System.Reflection;
using HexMap;
using Sylania;
using Sylania.Assets;
using UnityEngine;
using Xunit;
using static TestGame;

/// <summary>
/// The world map as its scene sets it up: a started app whose core.zip lists a bundle of the map's prefabs, a
/// camera rig (rig, swivel, stick, main camera) and one GameObject with HexGrid, HexGridGaming
/// (disabled until a map is generated) and HexMapLua, driven from Lua through Lua_HexMapLua.
/// </summary>
public class HexMapTests : IDisposable
{
	const string RegionPrefabPath = "Assets/Prefab/WorldMap/HexRegion.prefab";
	const string TreePrefabPath = "Assets/Prefab/WorldMap/Tree.prefab";

	readonly GameObject prefabs = new GameObject("prefabs");
	readonly TestGame game;
	readonly GameObject rig = new GameObject("HexMapCamera");
	readonly GameObject mapObject = new GameObject("WorldMap");
	readonly HexMapCamera hexCamera;
	readonly HexGrid grid;
	readonly HexMapLua map;
	readonly Material terrainMaterial = new Material((Shader)null);

	public HexMapTests()
	{
		// Prefabs sit under an inactive root, so they wake only as instances.
		prefabs.SetActive(false);
		// The region's prefab is given as the host gives the game project's; the decorations' art is not here.
		Host.prefabs[RegionPrefabPath] = MakeRegionPrefab();
		string index = "{\"bundles\":[{\"name\":\"map.ab\",\"assets\":[{\"name\":\"" + RegionPrefabPath + "\",\"path\":\"" + RegionPrefabPath
			+ "\"},{\"name\":\"Tree\",\"path\":\"" + TreePrefabPath + "\"}]}]}";
		game = new TestGame(Entry("index.json", index), Bundle("map.ab", Entry(RegionPrefabPath, ""), Entry("Tree", "")));

		rig.SetActive(false);
		GameObject swivel = MakeChild(rig, "Swivel");
		GameObject stick = MakeChild(swivel, "Stick");
		GameObject cameraObject = MakeChild(stick, "Main Camera");
		cameraObject.tag = "MainCamera";
		cameraObject.AddComponent<Camera>().orthographicSize = 300f;
		hexCamera = rig.AddComponent<HexMapCamera>();
		hexCamera.stickMinZoom = -250f;
		hexCamera.stickMaxZoom = -45f;
		hexCamera.swivelMinZoom = 90f;
		hexCamera.swivelMaxZoom = 45f;

		mapObject.SetActive(false);
		grid = mapObject.AddComponent<HexGrid>();
		grid.chunkPrefab = MakeChunkPrefab();
		grid.m_Regions = new TerrainType[] {
			new TerrainType { height = 0.3f }, new TerrainType { height = 0.4f }, new TerrainType { height = 0.6f },
			new TerrainType { height = 0.8f }, new TerrainType { height = 1f } };
		grid.meshHeightCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
		mapObject.AddComponent<HexGridGaming>().enabled = false;
		map = mapObject.AddComponent<HexMapLua>();
		map.hexCamera = hexCamera;
		hexCamera.grid = grid;
		rig.SetActive(true);
		mapObject.SetActive(true);

	}

	public void Dispose()
	{
		foreach (GameObject go in new[] { mapObject, rig, prefabs })
			UnityEngine.Object.DestroyImmediate(go);
		game.Dispose();
		Host.prefabs.Remove(RegionPrefabPath);
		HexMetrics.noiseMap = null;
		HexMetrics.bUseThread = false;
		HexGrid.isEditMode = false;
		HexGridGaming.viewRangeInChunk = 1;
		HexMapLua.m_arrDecorateLib = null;
		HexMapLua.m_dictWorldMapDecorates.Clear();
		HexMapLua.m_setDecorateHash.Clear();
	}

	[Fact]
	public void GeneratedMapFromLuaHasCellsChunkMeshesRegionsAndGrid()
	{
		Assert.Equal("true,20,20", Lua(@"
			map = HexMapLua.instance
			generated = false
			map:GenerateMap(20, 20, function() generated = true end)
			local x, z = map:GetXZ(map:GetCellPos(20, 20))
			return tostring(generated) .. ',' .. x .. ',' .. z"));
		// The camera rig stands on cell (20, 20): x = 20 * 17.32, z = 20 * 15.
		Near(new Vector3(346.41f, 0f, 300f), rig.transform.position);
		Frames(3);

		// Cell (20, 20) is in chunk (2, 2); the chunks around it, 3 by 4, have their mesh.
		Mesh terrain = TerrainMesh(2, 2);
		Assert.Equal(4, terrain.vertexCount);
		Near(new Vector3(0f, 1f, 0f), terrain.normals[0]);
		Near(new Vector3(138.56f, 2.1f, 120f), Chunk(2, 2).GetComponentInChildren<BoxCollider>().size);
		Assert.Equal("2,20,20", Lua(@"
			local c = map:GetCameraCoord()
			return string.format('%d,%d,%d', map:GetCellType(map:GetCellPos(20, 20)), c.x, c.y)"));

		// A region of 2 by 2 cells: a full hex of 6 triangles for each, in its own material colour.
		int id = Convert.ToInt32(Lua("return map:DrawRectRegion(0, 0, 1, 1, { r = 1, g = 0, b = 0, a = 1 })"));
		Frames(1);
		HexRegion region = map.m_dictRegions[id];
		Assert.Equal(4 * 6 * 3, region.GetComponent<MeshFilter>().mesh.vertexCount);
		Assert.Equal(Color.red, region.GetComponent<MeshRenderer>().sharedMaterial.color);
		Assert.Equal("true,false", Lua($"return tostring(map:RemoveRegion({id})) .. ',' .. tostring(map:RemoveRegion({id}))"));
		Frames(1);
		Assert.True(region == null);

		Assert.Equal("false,true,true,false", Lua(@"
			return tostring(map:IsGridShow()) .. ',' .. tostring(map:ToggleGridShow()) .. ','
				.. tostring(map:IsGridShow()) .. ',' .. tostring(map:ToggleGridShow())"));

		// The camera glides to another cell and says so once it is there.
		Lua("arrived = false map:LookAtPos(24, 20, function() arrived = true end)");
		Frames(60);
		Assert.Equal(true, Lua("return arrived"));
		Assert.Equal("24,20", Lua("local c = map:GetCameraCoord() return string.format('%d,%d', c.x, c.y)"));
	}

	[Fact]
	public void WaterCellsGetWaterMeshesAndCannotBeEntered()
	{
		// Row 16 and up of columns 16 to 23 lie under water; (16, 16) and (17, 16) in black water.
		var noise = new stNoiseValue[64, 64];
		for (int x = 0; x < 64; x++)
		{
			for (int z = 0; z < 64; z++)
			{
				noise[x, z].height = 128;
				noise[x, z].water = (byte)(x >= 16 && x < 24 && z >= 16 ? 200 : 0);
			}
		}
		noise[16, 16].water = noise[17, 16].water = 120;
		HexMetrics.noiseMap = noise;
		map.GenerateMap(20, 20, null);
		Frames(3);

		Assert.Equal(-1, map.GetCellType(map.GetCellPos(20, 20)));
		Assert.Equal(2, map.GetCellType(map.GetCellPos(24, 20)));
		HexCell wet = grid.GetCell(map.GetCellPos(16, 16));
		Assert.True(wet.IsUnderWater && wet.IsBlackWater);
		Assert.Equal(-0.1f - 1f, wet.Position.y, 4);

		// Chunk (2, 2) holds 8 by 8 wet cells: 6 wedges each, the strips and the corners between them.
		Mesh water = Chunk(2, 2).GetComponentInChildren<HexWater>().GetComponent<MeshFilter>().mesh;
		Assert.True(water.vertexCount > 64 * 6 * 3);
		Assert.Equal(0f, water.bounds.max.y, 4);
		Assert.Contains(Color.black, water.colors);
		Assert.Equal(0, Chunk(3, 2).GetComponentInChildren<HexWater>().GetComponent<MeshFilter>().mesh.vertexCount);
	}

	[Theory]
	[InlineData(7, 8)]
	[InlineData(20, 13)]
	public void CellPositionsAndCoordinatesAgree(int x, int z)
	{
		map.GenerateMap(x, z, null);
		Vector3 center = map.GetCellPos(x, z);
		foreach (HexDirection d in Enum.GetValues(typeof(HexDirection)))
		{
			// Any point of the inner hex belongs to the cell.
			int cellX, cellZ;
			map.GetXZ(center + HexMetrics.GetFirstSolidCorner(d) * 0.99f, out cellX, out cellZ);
			Assert.Equal((x, z), (cellX, cellZ));
		}
		Near(center, map.GetCellPos(center + new Vector3(3f, 0f, -2f)));
		Assert.Equal(HexCoordinates.FromOffsetCoordinates(x, z).ToString(), HexCoordinates.FromPosition(center).ToString());
	}

	[Fact]
	public void PointsOffTheMapSnapToItsEdge()
	{
		map.GenerateMap(0, 0, null);
		int x, z;
		map.GetXZ(new Vector3(-500f, 0f, -500f), out x, out z);
		Assert.Equal((0, 0), (x, z));
	}

	[Fact]
	public void NeighboursLinkBothWaysAcrossChunkBorders()
	{
		map.GenerateMap(12, 12, null);
		Frames(2);
		// Cell (8, 8) is a chunk's first cell, (7, 7) a chunk's last: their links cross chunk borders.
		foreach (var at in new[] { (8, 8), (7, 7), (12, 11) })
		{
			HexCell cell = grid.GetCell(map.GetCellPos(at.Item1, at.Item2));
			foreach (HexDirection d in Enum.GetValues(typeof(HexDirection)))
			{
				HexCell neighbor = cell.GetNeighbor(d);
				Near(cell.Position + HexMetrics.GetBridge(d) / 0.2f, neighbor.Position);
				Assert.Same(cell, neighbor.GetNeighbor(d.Opposite()));
				Assert.Equal(HexEdgeType.Flat, cell.GetEdgeType(d));
			}
		}
	}

	[Fact]
	public void ChunksStreamInAroundTheCameraAndOutOfView()
	{
		map.GenerateMap(4, 4, null);
		Frames(3);
		HexGridChunk first = Chunk(0, 0);
		Assert.True(first != null && first.IsMeshCreated());
		// Requested but outside the inner 3 by 4, so without a mesh.
		Assert.False(Chunk(2, 0).IsMeshCreated());
		Assert.True(grid.GetChunk(3, 0) == null);

		// Gliding to the far corner requests the chunks there; those left behind go after 5 s.
		bool arrived = false;
		map.LookAtPos(60, 60, () => arrived = true);
		Frames(90);
		Assert.True(arrived);
		Assert.True(Chunk(7, 7).IsMeshCreated());
		Frames(7 * 30);
		Assert.True(first == null);
		Assert.True(grid.GetChunk(0, 0) == null);
		Assert.True(Chunk(6, 6) != null);
	}

	[Fact]
	public void DecorationsStandOnTheirCellsUntilRemoved()
	{
		map.WorldMapDecorateParts(new[] { TreePrefabPath });
		map.WorldMapDecorate(new[] { 3 }, new[] { 4 }, new[] { 1 });
		Assert.True(map.IsWorldMapDecorateInited());
		map.GenerateMap(4, 4, null);
		Frames(3);

		Assert.Equal(-1, map.GetCellType(map.GetCellPos(3, 4)));
		Assert.Equal(2, map.GetCellType(map.GetCellPos(4, 4)));
		GameObject tree = GameObject.Find("Tree");
		Near(map.GetCellPos(3, 4), tree.transform.position);

		map.RemoveSingleWorldDecorate(3, 4);
		Frames(1);
		Assert.True(tree == null);
		Assert.Equal(2, map.GetCellType(map.GetCellPos(3, 4)));
		// The bundle's placeholder prefab stands under an inactive root of its own, which would outlive the test.
		var prefab = (GameObject)((IAssetProvider)App.GetFileSystem()).GetAsset(TreePrefabPath, typeof(GameObject), true).Get();
		UnityEngine.Object.DestroyImmediate(prefab.transform.parent.gameObject);
	}

	[Fact]
	public void MapsComeBackAfterStreamingPausesAndWithNewChunkCounts()
	{
		grid.GenerateMapInEditing();
		Frames(3);
		HexGridChunk first = Chunk(0, 0);
		HexGridGaming gaming = mapObject.GetComponent<HexGridGaming>();
		gaming.enabled = false;
		Assert.True(first == null);
		gaming.enabled = true;
		Frames(3);
		Assert.True(Chunk(0, 0).IsMeshCreated());

		// Counts raised in the inspector: the old chunks go, the wider map streams in.
		first = Chunk(0, 0);
		grid.chunkCountX = 9;
		grid.GenerateMapInEditing();
		Assert.True(first == null);
		Frames(3);
		Assert.Equal(72, grid.CellCountX);
		Assert.True(Chunk(0, 0).IsMeshCreated());
	}

	[Fact]
	public void CameraGlidesToTargetsAndStaysInItsRange()
	{
		map.GenerateMap(10, 10, null);
		int calls = 0;
		GameObject target = new GameObject("target");
		target.transform.position = map.GetCellPos(6, 6) + Vector3.up * 20f;
		map.LookAt(target.transform, () => calls++);
		Frames(60);
		Assert.Equal(1, calls);
		Assert.Equal(0f, rig.transform.position.y);
		UnityEngine.Object.Destroy(target);

		// The range is given in cells; a drag far beyond it stops at the last allowed cell.
		map.SetCameraMoveRange(2, 30, 3, 40);
		MethodInfo adjustPosition = typeof(HexMapCamera).GetMethod("AdjustPosition", BindingFlags.Instance | BindingFlags.NonPublic);
		adjustPosition.Invoke(hexCamera, new object[] { 100000f, 100000f });
		Near(new Vector3(map.GetCellPos(30, 40).x, 0f, map.GetCellPos(30, 40).z), rig.transform.position);
		adjustPosition.Invoke(hexCamera, new object[] { -100000f, -100000f });
		Near(map.GetCellPos(2, 3), rig.transform.position);
	}

	[Fact]
	public void MeshesBuiltOnWorkerThreadsAreAppliedOnTheMainThread()
	{
		HexMetrics.bUseThread = true;
		map.GenerateMap(20, 20, null);
		// Waits for every chunk with a mesh, so no worker is left running.
		TestGame.WaitFor(() =>
		{
			Host.Frame();
			return InnerChunksHaveMeshes();
		});
		Assert.Equal(4, TerrainMesh(2, 2).vertexCount);
	}

	[Fact]
	public void ChunkCellsFilledByConcurrentWorkersAreMadeOnceAndFoundByPosition()
	{
		HexMetrics.bUseThread = true;
		for (int round = 0; round < 5; round++)
		{
			map.GenerateMap(0, 0, null);
			// Two requests for every chunk: two workers fill the same chunks while this thread looks cells up.
			grid.RequestCreateChunks(AllChunks(), chunk => { });
			grid.RequestCreateChunks(AllChunks(), chunk => { });
			TestGame.WaitFor(() =>
			{
				for (int z = 0; z < 64; z++)
					grid.GetCell(map.GetCellPos(z, z));
				return AllChunksHaveCells();
			});
			for (int x = 0; x < 8; x++)
			{
				for (int z = 0; z < 8; z++)
				{
					foreach (HexCell cell in Chunk(x, z).cells)
					{
						Assert.Same(cell, grid.GetCell(cell.Position));
						foreach (HexDirection d in Enum.GetValues(typeof(HexDirection)))
						{
							HexCell neighbor = cell.GetNeighbor(d);
							Assert.True(neighbor == null || neighbor.GetNeighbor(d.Opposite()) == cell);
						}
					}
				}
			}
		}
	}

	[Fact]
	public void ChunksClearedDuringAThreadedBuildGoOnceItLands()
	{
		HexMetrics.bUseThread = true;
		// The pool of vertex lists is held, so every mesh worker waits at its first list.
		object vertexLists = typeof(TPool<List<Vector3>>).GetField("stack", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
		HexMesh terrain;
		HexWater water;
		lock (vertexLists)
		{
			map.GenerateMap(20, 20, null);
			TestGame.WaitFor(() =>
			{
				Host.Frame();
				return Chunk(2, 2) != null && Chunk(2, 2).IsMeshCreated();
			});
			terrain = Chunk(2, 2).terrain;
			water = terrain.water;
			// Disabling the streaming clears the grid: every chunk is destroyed, but not a build still running.
			mapObject.GetComponent<HexGridGaming>().enabled = false;
			Frames(1);
			Assert.True(terrain != null && water != null);
		}
		TestGame.WaitFor(() =>
		{
			Host.Frame();
			return terrain == null && water == null;
		});
	}

	List<ChunkCreateInfo> AllChunks()
	{
		var infos = new List<ChunkCreateInfo>();
		for (int x = 0; x < 8; x++)
		{
			for (int z = 0; z < 8; z++)
				infos.Add(new ChunkCreateInfo(x, z, false));
		}
		return infos;
	}

	bool AllChunksHaveCells()
	{
		for (int x = 0; x < 8; x++)
		{
			for (int z = 0; z < 8; z++)
			{
				if (!Chunk(x, z).bCellCreated)
					return false;
			}
		}
		return true;
	}

	bool InnerChunksHaveMeshes()
	{
		for (int x = 1; x <= 3; x++)
		{
			for (int z = 1; z <= 4; z++)
			{
				if (Chunk(x, z) == null || TerrainMesh(x, z).vertexCount == 0)
					return false;
			}
		}
		return true;
	}

	HexGridChunk Chunk(int x, int z)
	{
		return grid.GetChunk(x, z);
	}

	Mesh TerrainMesh(int x, int z)
	{
		return Chunk(x, z).transform.Find("HexTerrain").GetComponent<MeshFilter>().mesh;
	}

	GameObject MakeRegionPrefab()
	{
		GameObject region = MakeChild(prefabs, "HexRegion");
		region.AddComponent<HexRegion>();
		region.GetComponent<MeshRenderer>().sharedMaterial = new Material((Shader)null);
		return region;
	}

	/// <summary>The chunk prefab: HexGridChunk at the root, the terrain child "HexTerrain" and the water.</summary>
	HexGridChunk MakeChunkPrefab()
	{
		GameObject chunk = MakeChild(prefabs, "HexGridChunk");
		HexGridChunk gridChunk = chunk.AddComponent<HexGridChunk>();
		GameObject terrain = MakeChild(chunk, "HexTerrain");
		HexMesh hexMesh = terrain.AddComponent<HexMesh>();
		terrain.GetComponent<MeshRenderer>().sharedMaterial = terrainMaterial;
		hexMesh.water = MakeChild(chunk, "HexWater").AddComponent<HexWater>();
		return gridChunk;
	}

	static GameObject MakeChild(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.SetParent(parent.transform, false);
		return child;
	}
}

public class HexMetricsTests
{
	[Theory]
	[InlineData(2, 3, HexEdgeType.Slope)]
	[InlineData(0, 2, HexEdgeType.Cliff)]
	public void ElevationStepsGiveEdgeTypes(int a, int b, HexEdgeType expected)
	{
		Assert.Equal(expected, HexMetrics.GetEdgeType(a, b));
	}

	[Fact]
	public void NoiseMapsFillZeroToOneAndFollowTheSeed()
	{
		float[,] a = HexNoise.GenerateNoiseMap(32, 24, 7, 20f, 4, 0.5f, 2f);
		float[,] b = HexNoise.GenerateNoiseMap(32, 24, 7, 20f, 4, 0.5f, 2f);
		float[,] c = HexNoise.GenerateNoiseMap(32, 24, 8, 20f, 4, 0.5f, 2f);
		float min = 1f, max = 0f;
		bool seedMatters = false;
		for (int x = 0; x < 32; x++)
		{
			for (int z = 0; z < 24; z++)
			{
				Assert.Equal(a[x, z], b[x, z]);
				seedMatters |= a[x, z] != c[x, z];
				min = Mathf.Min(min, a[x, z]);
				max = Mathf.Max(max, a[x, z]);
			}
		}
		Assert.Equal((0f, 1f), (min, max));
		Assert.True(seedMatters);
	}
}
