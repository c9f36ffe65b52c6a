/*
 * Wraps a hex grid and its camera for SLua scripts, covering map generation, camera placement,
 * cell coordinate queries, coloured cell regions tracked by integer id, grid-line display, and a
 * registry of surface decorations. Awake binds the grid and the static instance, and Start caches
 * the camera transform that GetCameraCoord reads. Region ids are returned at once, but each region
 * is stored only when the grid's CreateRegion callback delivers it. Decoration data lives in
 * static fields, so it is shared by every instance and outlives OnDestroy, and GetCellType
 * consults it to block decorated cells.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;

[CustomLuaClass]
public class HexMapLua : MonoBehaviour {

	/// <summary>
	/// Any value assigned in the inspector is replaced in Awake by the HexGrid component on this
	/// GameObject.
	/// </summary>
	public HexMap.HexGrid hexGrid;
	public HexMap.HexMapCamera hexCamera;
	
	//主相机Transform
	private Transform m_Transform;
	//地形材质
	private Material m_TerrainMaterial;
	
	/// <summary>
	/// An id handed out by a Draw method has no entry until its CreateRegion callback has run, and
	/// RemoveRegion returns false until then.
	/// </summary>
	public Dictionary<int, HexMap.HexRegion> m_dictRegions = new Dictionary<int, HexMap.HexRegion>();
	/// <summary>
	/// Post-incremented by each Draw method, so ids start at 1 and are not reused after removal.
	/// </summary>
	private int m_iGlobalRegionID = 1;

	public int CellCountX
	{
		get
		{
			return hexGrid.CellCountX;
		}
	}

	public int CellCountZ
	{
		get
		{
			return hexGrid.CellCountZ;
		}
	}

	void Awake() {
		hexGrid = this.GetComponent<HexMap.HexGrid>();
		instance = this;
	}

	// Use this for initialization
	void Start () {
		// Until Start runs this is null, so GetCameraCoord must not be called earlier.
		m_Transform = this.hexCamera.transform;
	}

	void OnDestroy() {
		hexGrid = null;
		hexCamera = null;
		instance = null;
	}

	// Update is called once per frame
	void Update () {
		
	}
	
	public void GenerateMap(int iCenterX, int iCenterZ, Action callback)
	{
		// Camera placement, enabling HexGridGaming and the caller's callback all wait for
		// generation to finish, in that order.
		this.hexGrid.GenerateMapInGaming(()=>{
			//设置镜头位置
			this.SetCameraPos(iCenterX, iCenterZ);
			this.GetComponent<HexMap.HexGridGaming>().enabled = true;
			if(null != callback)
			{
				callback();
			}
		});
	}
	
	//获取坐标点的世界坐标
	public Vector3 GetCellPos(int x, int z)
	{
		return hexGrid.GetCellPosition(x, z);
	}
	
	//获取坐标点的世界坐标
	public Vector3 GetCellPos(Vector3 pos)
	{
		return hexGrid.GetCellPosition(pos);
	}
	
	public void GetXZ(Vector3 pos, out int x, out int z)
	{
		hexGrid.GetXZ(pos, out x, out z);
	}

	public void LookAt(Transform trans, Action callback)
	{
		hexCamera.LookAt(trans, callback);
	}

	public void LookAtPos(int iCenterX, int iCenterZ, Action callback)
	{
		Vector3 targetPos = this.GetCellPos(iCenterX, iCenterZ);
		// The height is dropped so the camera target lies on the ground plane.
		targetPos.y = 0;
		hexCamera.LookAtPos(targetPos,callback);
	}

	//将camera跳转至目标位置
	public void SetCameraPos(int iCenterX, int iCenterZ)
	{
		Vector3 targetPos = this.GetCellPos(iCenterX, iCenterZ);
		targetPos.y = 0;
		hexCamera.transform.position = targetPos;
		this.LookAt(null, null);
	}
	
	public Vector2 GetCameraCoord()
	{
		HexMap.HexCell cell = this.hexGrid.GetCell(this.m_Transform.position);
		if(null != cell)
		{
			return new Vector2(cell.coordX, cell.coordZ);
		}
		// (-1, -1) means no cell lies under the camera position.
		return new Vector2(-1, -1);
	}
	
	//点击触发点的地形类型
	public int GetCellType(Vector3 pos)
	{
		var cell = this.hexGrid.GetCell(pos);
		if(null != cell)
		{
			//水下不给通过
			if( !cell.IsUnderWater )
			{
				// The key is z * 10000 + x, so cell x=12, z=3 gives 30012. Underwater cells,
				// missing cells and decorated cells (while decorations are in use) all return -1.
				if(m_bUseDecorate && m_setDecorateHash.Contains(cell.coordZ * 10000 + cell.coordX))
				{
					return -1;
				}
				return cell.terrainRegion;
			}
			return -1;
		}
		return -1;
	}
	
	public void SetCameraMoveRange(float min_x, float max_x, float min_z, float max_z)
	{
		this.hexCamera.SetRange(min_x, max_x, min_z, max_z);
	}
	
	public void SetCameraMoveSpeed(float min, float max)
	{
		this.hexCamera.SetMoveSpeed(min, max);
	}
	
	public static void SetViewRange(int iRange)
	{
		HexMap.HexGridGaming.viewRangeInChunk = iRange;
	}
	
	//绘制一条矩形选区, (0,0)到(1,1)将会包含四个CELL， 返回的是选区id，用于之后清除：
	public int DrawRectRegion(int iMinX, int iMinZ, int iMaxX, int iMaxZ, Color color)
	{
		// For (0,0) to (1,1) this is 2 * 2 = 4 cells, filled with x in the outer loop and z in the
		// inner loop.
		int iCellCount = (iMaxX-iMinX+1)*(iMaxZ-iMinZ+1);
		HexMap.stOffsetCoordinates[] cells = new HexMap.stOffsetCoordinates[iCellCount];
		int iRegionId = m_iGlobalRegionID++; 
		
		int iIndex = 0;
		for(int x=iMinX; x<=iMaxX;++x)
		{
			for(int z=iMinZ; z<=iMaxZ;++z)
			{
				cells[iIndex++] = new HexMap.stOffsetCoordinates(x,z);
			}
		}
		hexGrid.CreateRegion(cells, (r)=>{
			m_dictRegions[iRegionId] = r;
		}, color);
		return iRegionId;	
	}
	
	public int DrawRaingRegion(int iOutMinX, int iOutMinZ, int iOutMaxX, int iOutMaxZ, int iInMinX, int iInMinZ, int iInMaxX, int iInMaxZ, Color color)
	{
		int iCellCount = (iOutMaxX-iOutMinX+1)*(iOutMaxZ-iOutMinZ+1);
		// Only the strict interior of the inner box is subtracted, so its border cells stay in the
		// ring. Example: outer 0..4 and inner 1..3 give 25 - 1 * 1 = 24, and the loop skips only
		// x=2, z=2.
		iCellCount -= (iInMaxX-iInMinX-1)*(iInMaxZ-iInMinZ-1);
		
		HexMap.stOffsetCoordinates[] cells = new HexMap.stOffsetCoordinates[iCellCount];
		int iRegionId = m_iGlobalRegionID++;
		int iIndex = 0;
		for(int x=iOutMinX; x<=iOutMaxX; ++x)
		{
			for(int z=iOutMinZ; z<=iOutMaxZ;++z)
			{
				if( x>iInMinX && x<iInMaxX && z>iInMinZ && z<iInMaxZ )
				{
					continue;
				}
				cells[iIndex++] = new HexMap.stOffsetCoordinates(x,z);
			}
		}
		hexGrid.CreateRegion(cells, (r)=>{
			m_dictRegions[iRegionId] = r;
		}, color);
		return iRegionId;
	}
	
	public int DrawRegion(Vector2[] cells, Color color)
	{
		HexMap.stOffsetCoordinates[] targetCells = new HexMap.stOffsetCoordinates[cells.Length];
		for(int i=0; i<cells.Length; ++i)
		{
			var vCell = cells[i];
			// The int casts truncate the Vector2 components, and y is used as the z coordinate.
			targetCells[i] = new HexMap.stOffsetCoordinates((int)vCell.x, (int)vCell.y);
		}

		int iRegionId = m_iGlobalRegionID++;
		hexGrid.CreateRegion(targetCells, (r)=>{
			m_dictRegions[iRegionId] = r;
		}, color);
		return iRegionId;
	}
	
	//清除选区
	public bool RemoveRegion(int iID)
	{
		HexMap.HexRegion region;
		if(m_dictRegions.TryGetValue(iID, out region))
		{
			// The region's GameObject is destroyed before its id is dropped from the dictionary.
			GameObject.Destroy(region.gameObject);
			m_dictRegions.Remove(iID);
			return true;
		}
		return false;
	}
	
	//===============格子显示======================
	//返回是否显示
	public bool ToggleGridShow()
	{
		bool bShow = this.IsGridShow();
		// The flag is inverted: a shown grid writes 0 and a hidden one writes 1.
		int iShowFlag = (bShow == true) ? 0 : 1;
		m_TerrainMaterial.SetInt("_ShowGrid", iShowFlag);
		
		return (iShowFlag > 0);
	}
	
	public bool IsGridShow()
	{
		if(this.m_TerrainMaterial == null)
		{
			// The material is looked up lazily on first use from the chunk prefab's HexTerrain
			// child. It is a shared material, so a change applies to every renderer using it.
			Transform trans = this.hexGrid.chunkPrefab.transform.Find("HexTerrain");
			this.m_TerrainMaterial = trans.GetComponent<MeshRenderer>().sharedMaterial;
		}
		
		int iShowFlag = this.m_TerrainMaterial.GetInt("_ShowGrid");
		return (iShowFlag > 0);
	}

	//==============================================
	//表面装饰物
	//==============================================
	public struct stWorldMapDecorate
	{
		public int iOffsetCoordX;
		public int iOffsetCoordZ;
		public int iPartID;

		public stWorldMapDecorate(int x, int z, int partID)
		{
			iOffsetCoordX = x;
			iOffsetCoordZ = z;
			iPartID = partID;
		}
	}

	//===============需要设置的一系列参数=====================
	public static string[]		 m_arrDecorateLib = null;
	/// <summary>
	/// Keyed by chunk index chunkZ * chunkCountX + chunkX, computed the same way in
	/// WorldMapDecorate and RemoveSingleWorldDecorate.
	/// </summary>
	public static Dictionary<int, List<stWorldMapDecorate>> m_dictWorldMapDecorates = new Dictionary<int, List<stWorldMapDecorate>>();
	public static HashSet<int> m_setDecorateHash = new HashSet<int>();
	static private bool m_bUseDecorate = true;
	//=========================================================
	public static HexMapLua instance =  null;

	public bool IsWorldMapDecorateInited()
	{
		// This checks only that a parts list has been given, not that any decoration was placed.
		return null != m_arrDecorateLib;
	}

	public static void SetUseDecorate(bool bUse)
	{
		m_bUseDecorate = bUse;
	}

	public static bool IsUseDecorate()
	{
		return m_bUseDecorate;
	}
	
	public void WorldMapDecorateParts(string[] arrPrefabs)
	{
		m_arrDecorateLib = arrPrefabs;
	}

	public void WorldMapDecorate(int[] arrX, int[] arrZ, int[] arrPartID)
	{
		// The arrays are parallel, so arrZ and arrPartID need at least arrX.Length entries.
		// Repeating a coordinate adds a second list entry but only one hash entry.
		for(int i=0; i<arrX.Length; ++i)
		{
			int iOffsetCoordX = arrX[i];
			int iOffsetCoordZ = arrZ[i];
			int iPartId = arrPartID[i];

			// Integer division maps a cell to its chunk; with a chunk width of 5, x=12 falls in
			// chunk column 2.
			int iChunkX = iOffsetCoordX / HexMap.HexMetrics.chunkSizeX;
			int iChunkZ = iOffsetCoordZ / HexMap.HexMetrics.chunkSizeZ;
			int iChunkIndex = iChunkZ * hexGrid.chunkCountX + iChunkX;
			
			List<stWorldMapDecorate> chunkDecorates = null;
			if(!m_dictWorldMapDecorates.TryGetValue(iChunkIndex, out chunkDecorates))
			{
				chunkDecorates = new List<stWorldMapDecorate>();
				m_dictWorldMapDecorates[iChunkIndex] = chunkDecorates;
			}
			
			chunkDecorates.Add(new stWorldMapDecorate(iOffsetCoordX, iOffsetCoordZ, iPartId));
			m_setDecorateHash.Add(iOffsetCoordZ * 10000 + iOffsetCoordX);
		}
	}

	public void RemoveWorldDecorate(int[] arrX, int[] arrZ)
	{
		for(int i=0; i<arrX.Length; ++i)
		{
			RemoveSingleWorldDecorate(arrX[i], arrZ[i]);
		}
	}

	public void RemoveSingleWorldDecorate(int x, int z)
	{
		int iChunkX = x / HexMap.HexMetrics.chunkSizeX;
		int iChunkZ = z / HexMap.HexMetrics.chunkSizeZ;
		int iChunkIndex = iChunkZ * hexGrid.chunkCountX + iChunkX;
		List<stWorldMapDecorate> chunkDecorates = null;
		if(m_dictWorldMapDecorates.TryGetValue(iChunkIndex, out chunkDecorates))
		{
			for(int i=0; i<chunkDecorates.Count; ++i)
			{
				if(chunkDecorates[i].iOffsetCoordX == x)
				{
					if(chunkDecorates[i].iOffsetCoordZ == z)
					{
						// Only the first entry matching both coordinates is removed.
						chunkDecorates.RemoveAt(i);
						break;
					}
				}
			}
		}
		// The hash key is removed even when no list entry matched.
		m_setDecorateHash.Remove(z * 10000 + x);

		HexMap.HexGridChunk chunk = hexGrid.GetChunk(iChunkX, iChunkZ);
		// Unity's object truth test is false for both a null chunk and a destroyed one.
		if(chunk)
		{
			chunk.RemoveDecorate(x, z);
		}
	}
}
