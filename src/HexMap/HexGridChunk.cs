/*
 * Holds one rectangular block of hex cells, triangulates its terrain mesh on request and places
 * decoration objects on its cells. SetCoord fixes the chunk's offset origin, and AddCell then
 * files each cell by local position. Refresh arms a one-shot LateUpdate that triangulates and,
 * when no decorations are loaded, starts asynchronous decoration loads. RemoveDecorate and Clear
 * destroy loaded objects and make late loads discard themselves. A recursive pair of methods walks
 * river segments from cell to cell, starting at a tip whose two adjacent neighbours are lower.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace HexMap
{
    public class HexGridChunk : MonoBehaviour
    {
        public HexCell[] cells;
        public Canvas gridCanvas;
        public RectTransform canvasTransform;
        public HexMesh terrain;
        public MeshFilter foreground;
        Transform m_Transform;
        /// <summary>
        /// Loaded decoration objects keyed by x + z * 10000 of their cell offset coordinates; null
        /// until CreateDecorate finds entries for this chunk, and set back to null by Clear.
        /// </summary>
        Dictionary<int, GameObject> m_dictDecorateGo;

        /// <summary>
        /// Offset coordinates of this chunk's first cell; AddCell and CreateDecorate subtract them
        /// to get local cell positions.
        /// </summary>
        public int coordX;
        public int coordZ;
        public int chunkIdxX;
        public int chunkIdxZ;
        /// <summary>
        /// Whole seconds of Time.time, refreshed by the owner while the chunk is near the view
        /// centre and compared to decide when to drop it.
        /// </summary>
        public int LastInSightTime { get; set; }  // last time the chunk is in camera view

        //标记
        [HideInInspector]
        public bool bCellCreated = false;   // rather the cell creation flag has been executed
        [HideInInspector]
        public bool bCreateMesh = false;    // 是否创建地表网格
        [HideInInspector]
        public bool bCreateDecorate = false;   // flag to create decorate

        bool bIsEditor = false;
        TerrainType[] terrainTypes;
        // foreground image rendering
        UFTAtlasMetadata foregroundAtlas;

        bool m_bRiverGenerted = false;
        /// <summary>
        /// Keys passed to RemoveDecorate; a load that completes for any key in this list is
        /// destroyed instead of placed.
        /// </summary>
        List<int> m_listDecorateRemoveList = new List<int>();

        void Awake()
        {
            m_Transform = transform;

            // With no running app instance the chunk runs in editor mode, where cell labels are
            // parented to the chunk's canvas; otherwise the canvas is never looked up.
            if (null == Sylania.App.GetInstance())
            {
                bIsEditor = true;
                if (gridCanvas == null)
                {
                    gridCanvas = GetComponentInChildren<Canvas>();
                }
                canvasTransform = gridCanvas.transform as RectTransform;
            }
            terrain = GetComponentInChildren<HexMesh>();

            // The cell array is sized here, so AddCell must not run before Awake.
            cells = new HexCell[HexMetrics.chunkSizeX * HexMetrics.chunkSizeZ];
        }

        void OnDisable()
        {

        }

        #region Methods
        /// <summary>
        /// Integer division turns the first cell's coordinates into the chunk index; x = 10 with a
        /// chunkSizeX of 5 gives chunkIdxX 2.
        /// </summary>
        public void SetCoord(int x, int z)
        {
            this.coordX = x;
            this.coordZ = z;
            this.chunkIdxX = x / HexMetrics.chunkSizeX;
            this.chunkIdxZ = z / HexMetrics.chunkSizeZ;

            terrain.chunkCoord = new stOffsetCoordinates(chunkIdxX, chunkIdxZ);
        }

        public void AddCell(HexCell cell)
        {
            cell.chunk = this;
            // 转换成本地坐标
            var localX = cell.coordX - coordX;
            var localZ = cell.coordZ - coordZ;
            // Cells are stored row-major in local offset coordinates, so a cell at (localX, localZ)
            // sits at localZ * chunkSizeX + localX; a cell outside this chunk's span gives an
            // index out of range.
            int i = localZ * HexMetrics.chunkSizeX + localX;
            cells[i] = cell;
            if (bIsEditor && cell.uiRect)
            {
                cell.uiRect.SetParent(canvasTransform, false);
            }
        }

        public bool IsMeshCreated()
        {
            return terrain.IsTriangulated();
        }

        /// <summary>
        /// Only schedules work: enabling the component lets LateUpdate run once, which triangulates
        /// when bCreateMesh is true.
        /// </summary>
        public void Refresh(bool bCreateMesh = true)
        {
            this.bCreateMesh = bCreateMesh;
            enabled = true;
        }

        public void GenerateForeground(TerrainType[] types, UFTAtlasMetadata atlas)
        {
        }

        private Vector3 RandomPosInCell()
        {
            return new Vector3(
                HexMetrics.Range(-93.30127f, 93.30127f),
                0f,
                HexMetrics.Range(-93.30127f, 93.30127f)
            );
        }

        void GenerateForegroundForCell(HexCell cell, ref TerrainType terrainType)
        {
        }

        void ClearRiverDatas()
        {
            foreach (var cell in cells)
            {
                for (int i = 0; i < 6; ++i)
                {
                    cell.ClearRiverData();
                }
            }
        }

        public void GenerateRiver(bool bForce = false)
        {
        }

        /// <summary>
        /// Scans directions 0 to 5 and seeds a river from the first adjacent neighbour pair (dir
        /// and dir.Next()) that both exist, are above water and sit lower than the cell. The seed's
        /// height is the lower elevation and its index is 1; the river continues only if the left
        /// neighbour accepts the seed. Returns true once a pair is found, false if none qualifies.
        /// </summary>
        private bool MakeRiverTip(HexCell cell, float fAmount)
        {
            for (int i = 0; i < 6; ++i)
            {
                HexDirection dir = (HexDirection)i;
                var leftCell = cell.GetNeighbor(dir);
                var rightCell = cell.GetNeighbor(dir.Next());
                if (leftCell != null && !leftCell.IsUnderWater && rightCell != null && !rightCell.IsUnderWater
                    && leftCell.Elevation < cell.Elevation && rightCell.Elevation < cell.Elevation)
                {
                    var data = new RiverData();
                    data.direction = dir;
                    data.amount = fAmount;
                    data.tipCell = cell;
                    data.leftCell = leftCell;
                    data.rightCell = rightCell;
                    data.height = Mathf.Min(leftCell.Elevation, rightCell.Elevation);
                    data.index = 1;
                    HexDirection riverDir = dir.Opposite().Previous();
                    if (leftCell.SetRiverData(riverDir, data))
                    {
                        HexDirection leftRiverDir = dir.Next();
                        HexDirection rightRiverDir = dir;
                        MakeRiverNext(fAmount, leftCell, rightCell, data, leftRiverDir, rightRiverDir, 0, 0);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Spends at least 5 of the amount per step, then picks a bank with m = Rand() % 85: below
        /// 40 goes left, below 80 right, otherwise both continue with half each. A step on one side
        /// increments that side's counter and resets the other, so after three left steps iLCount
        /// is 3 and the right branch runs whatever m is.
        /// </summary>
        private void MakeRiverNext(float fAmount, HexCell leftCell, HexCell rightCell, RiverData previous, HexDirection leftRiverDir, HexDirection rightRiverDir, int iLCount = 0, int iRCount = 0)
        {
            fAmount -= Mathf.Max(5, HexMetrics.Rand() % 20);
            int m = HexMetrics.Rand() % 85;
            if ((m < 40 && iLCount <= 2) || iRCount > 2)
            {
                MakeRiver(leftCell, previous, leftRiverDir, true, fAmount, ++iLCount, 0);
            }
            else if (m < 80 || iLCount > 2)
            {
                MakeRiver(rightCell, previous, rightRiverDir, false, fAmount, 0, ++iRCount);
            }
            else
            {
                MakeRiver(leftCell, previous, leftRiverDir, true, fAmount * 0.5f, ++iLCount, 0);
                MakeRiver(rightCell, previous, rightRiverDir, false, fAmount * 0.5f, 0, ++iRCount);
            }
        }

        /// <summary>
        /// Adds one segment on cell towards riverDir and recurses while amount remains positive.
        /// Nothing is added if that edge already has river data, the neighbour is missing or under
        /// water, or SetRiverData refuses. The height is the lowest of both river surfaces and the
        /// previous segment's height, so it never rises along the course.
        /// </summary>
        private void MakeRiver(HexCell cell, RiverData previouse, HexDirection riverDir, bool bIsLeftCell, float fAmount, int iLCount, int iRCount)
        {
            if (cell.GetRiverData(riverDir) != null) return;

            var neighbor = cell.GetNeighbor(riverDir);
            if (neighbor != null && !neighbor.IsUnderWater)
            {
                var data = new RiverData();
                data.amount = fAmount;
                data.height = Mathf.Min(cell.RiverSurfaceY, neighbor.RiverSurfaceY);
                data.height = Mathf.Min(data.height, previouse.height);
                if (bIsLeftCell)
                {
                    data.direction = riverDir.Previous();
                    data.leftCell = cell;
                    data.rightCell = neighbor;
                }
                else
                {
                    data.direction = riverDir.Next();
                    data.leftCell = neighbor;
                    data.rightCell = cell;
                }
                data.index = previouse.index + 1;
                // The segment is linked to its predecessor, and the walk continues, only after the
                // cell accepts it.
                if (cell.SetRiverData(riverDir, data))
                {
                    previouse.SetNext(data);
                    if (fAmount > 0f)
                    {
                        if (bIsLeftCell)
                        {
                            MakeRiverNext(fAmount, cell, neighbor, data, riverDir.Previous(), riverDir.Opposite().Next(), iLCount, iRCount);
                        }
                        else
                        {
                            MakeRiverNext(fAmount, neighbor, cell, data, riverDir.Opposite().Previous(), riverDir.Next(), iLCount, iRCount);
                        }
                    }
                }
            }
        }
        #endregion

        #region Unity callback
        /// <summary>
        /// Runs for a single frame after Refresh, then disables itself, so nothing happens again
        /// until the next Refresh; decorations start only while none have been loaded.
        /// </summary>
        void LateUpdate()
        {
            if (bCreateMesh)
            {
                terrain.Triangulate(cells);
                bCreateMesh = false;

                if (null == m_dictDecorateGo)
                {
                    CreateDecorate();
                }
            }
            enabled = false;
        }

        void CreateDecorate()
        {
            if (false == HexMapLua.IsUseDecorate())
                return;
            List<HexMapLua.stWorldMapDecorate> listDecoraties = null;
            // Decorations are grouped per chunk in row-major order: chunk (3, 2) in a grid 10
            // chunks wide uses key 23.
            int iHashIdx = chunkIdxZ * HexMapLua.instance.hexGrid.chunkCountX + chunkIdxX;
            if (HexMapLua.m_dictWorldMapDecorates.TryGetValue(iHashIdx, out listDecoraties))
            {
                if (null == m_dictDecorateGo)
                {
                    m_dictDecorateGo = new Dictionary<int, GameObject>();
                }
                for (int i = 0; i < listDecoraties.Count; ++i)
                {
                    var decorate = listDecoraties[i];
                    int offsetCoordX = decorate.iOffsetCoordX;
                    int offsetCoordZ = decorate.iOffsetCoordZ;
                    int iWowPartID = decorate.iPartID;
                    int offsetCoordLocalX = offsetCoordX - this.coordX;
                    int offsetCoordLocalZ = offsetCoordZ - this.coordZ;
                    // Entries outside this chunk's cell span are skipped, which keeps the cells
                    // index below in range.
                    if (offsetCoordLocalX < 0 || offsetCoordLocalX >= HexMetrics.chunkSizeX || offsetCoordLocalZ < 0 || offsetCoordLocalZ >= HexMetrics.chunkSizeZ)
                        continue;
                    int ii = offsetCoordLocalZ * HexMetrics.chunkSizeX + offsetCoordLocalX;
                    var cell = cells[ii];
                    if (cell.IsBlackWater || cell.IsUnderWater) continue;
                    Vector3 pos = cells[ii].Position;
                    // Part IDs count from 1, so ID n loads library entry n - 1.
                    if (iWowPartID <= HexMapLua.m_arrDecorateLib.Length)
                    {
                        // create obj to mesh
                        string path = HexMapLua.m_arrDecorateLib[iWowPartID - 1];
                        // Same key as RemoveDecorate: cell (12, 34) gives 12 + 340000 = 340012.
                        int iHashIdxDecorate = offsetCoordX + offsetCoordZ * 10000;
                        if (!m_dictDecorateGo.ContainsKey(iHashIdxDecorate))
                        {
                            // Loading is asynchronous, so a decoration may be removed, or the chunk
                            // cleared, before its object arrives; the callback checks the removal
                            // list and the dictionary and destroys such late arrivals.
                            StartCoroutine(Sylania.Assets.Helper.WaitForInstantiate(path, (go) =>
                            {
                                if (null != m_dictDecorateGo && !m_listDecorateRemoveList.Contains(iHashIdxDecorate))
                                {
                                    go.transform.position = pos;
                                    m_dictDecorateGo[iHashIdxDecorate] = go;
                                }
                                else
                                {
                                    Destroy(go);
                                }
                            }));
                        }
                    }
                    else
                    {
                        Debug.LogError("Failed to find world map part id:" + iWowPartID);
                    }
                }
            }
        }

        /// <summary>
        /// The key is recorded first, so a decoration still loading is destroyed when it arrives;
        /// one already loaded is destroyed and dropped at once.
        /// </summary>
        public void RemoveDecorate(int x, int z)
        {
            // 销毁物件
            int iHashIdx = x + z * 10000;
            m_listDecorateRemoveList.Add(iHashIdx);
            if (m_dictDecorateGo != null && m_dictDecorateGo.ContainsKey(iHashIdx))
            {
                GameObject go = m_dictDecorateGo[iHashIdx];
                Destroy(go);
                m_dictDecorateGo.Remove(iHashIdx);
            }
        }

        /// <summary>
        /// Does nothing once the transform cached in Awake is gone. Setting the dictionary to null
        /// makes pending loads destroy their objects and lets the next mesh build create
        /// decorations again.
        /// </summary>
        public void Clear()
        {
            if (m_Transform)
            {
                if (null != gridCanvas)
                {
                    Destroy(gridCanvas.gameObject);
                }

                terrain.Destroy();
                if (null != m_dictDecorateGo)
                {
                    foreach(var go in m_dictDecorateGo.Values)
                    {
                        Destroy(go);
                    }
                }
                m_dictDecorateGo = null;
            }
        }
        #endregion
    }
}
