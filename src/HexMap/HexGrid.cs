/*
 * Builds a hex map from a per-cell grid of height and water bytes and creates its chunks and cells
 * on demand. The editor path makes the grid from HexNoise, the game path reuses
 * HexMetrics.noiseMap or makes a flat one, and both leave it in HexMetrics.noiseMap and reset the
 * chunk array and cell dictionary. RequestCreateChunks instantiates missing chunks on the main
 * thread, then fills their cells inline or on a new thread and queues chunks that need meshes;
 * Update drains that queue on the main thread. Cells live in a dictionary keyed by z * cellCountX
 * + x, shared under locks with the worker. Awake must run first, since it sets the cell counts and
 * HexMetrics values the rest reads.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Sylania;

namespace HexMap
{
    /// <summary>
    /// Column x and row z in the offset grid, as passed to GetCellPosition.
    /// </summary>
    public struct stOffsetCoordinates
    {
        public int x;
        public int z;

        public stOffsetCoordinates(int x, int z)
        {
            this.x = x;
            this.z = z;
        }
    }

    public struct stNoiseValue
    {
        /// <summary>
        /// Raw per-cell noise: height picks the terrain region, and water of 100 or more marks
        /// water cells in CreateCell.
        /// </summary>
        public byte height;
        public byte water;

        public Vector2 ToVector2()
        {
            // Maps each byte to 0..1: 255 gives 1, 128 about 0.502.
            return new Vector2(height/255.0f, water/255.0f);
        }
    }

    public class HexGrid : MonoBehaviour
    {
        private int cellCountX;
        private int cellCountZ;
        private int numCells;

        public HexCell cellPrefab;
        public Text cellLabelPrefab;
        public HexGridChunk chunkPrefab;

        /// <summary>
        /// Used by the editor path to size the map; the game path overwrites them from the cell
        /// counts.
        /// </summary>
        public int chunkCountX = 8, chunkCountZ = 8;

        public Texture2D noiseSource;

        private Color defaultColor = Color.white;

        public int seed = 1;

        public AnimationCurve meshHeightCurve;

        [Range(0, 1)]
        public float riverFactor;

        public float meshHeightMultiplier = 10;
        public float noiseScale = 100;
        public int octaves = 4;
        [Range(0, 1)]
        public float persistance = 0.5f;
        public float lacunarity = 2;

        /// <summary>
        /// Read as ascending height thresholds by GetTerrainRegion; Awake needs at least five
        /// entries.
        /// </summary>
        public TerrainType[] m_Regions;

        public string m_BinFileName;

        Transform m_Transform;

        private HexGridChunk[,] chunks;
        private stNoiseValue[,] noises;
        /// <summary>
        /// Filled by the worker in CreateChunkThread and drained by Update on the main thread, both
        /// under its own lock.
        /// </summary>
        private Queue<HexGridChunk> m_queChunksToGenMesh = new Queue<HexGridChunk>();

        /// <summary>
        /// Keyed by row-major index z * cellCountX + x; holds only cells of chunks already filled.
        /// </summary>
        private Dictionary<int, HexCell> cells = new Dictionary<int, HexCell>();
        private bool bShowLabel = false;
        /// <summary>
        /// Static, so it is shared by every grid; set by the two generation methods.
        /// </summary>
        public static bool isEditMode = false;
        public int CellCountX
        {
            get { return cellCountX; }
        }
        public int CellCountZ
        {
            get { return cellCountZ; }
        }
        void Awake()
        {
            m_Transform = transform;

            HexMetrics.NoiseSource = noiseSource;

            HexMetrics.riverFactor = riverFactor;

            App.GetInstance();

            // Region 0 gets all zeros, regions 1 to 3 a single red, green or blue channel and
            // region 4 alpha alone, replacing any inspector colors.
            m_Regions[0].color = new Color(0f, 0f, 0f, 0f);
            m_Regions[1].color = new Color(1f, 0f, 0f, 0f);
            m_Regions[2].color = new Color(0f, 1f, 0f, 0);
            m_Regions[3].color = new Color(0, 0, 1f, 0f);
            m_Regions[4].color = new Color(0f, 0f, 0f, 1f);

            // The curve's value at region 3's height, times the multiplier, truncated to int.
            HexMetrics.MountainElevation = (int)(meshHeightCurve.Evaluate(m_Regions[3].height) * meshHeightMultiplier);

            // These counts are what GenerateMapInGaming later reads, so Awake must run before it.
            cellCountX = chunkCountX*HexMetrics.chunkSizeX;
            cellCountZ = chunkCountZ*HexMetrics.chunkSizeZ;
            numCells = cellCountX*cellCountZ;
        }

        void OnDisable()
        {
        }

        void OnDestroy()
        {
            // The pools are static, so clearing them here empties them for any other user too.
            chunks = null;
            cells = null;
            noises = null;

            TPool<ChunkCreateInfo>.Clear();
            ListPool<Vector3>.Clear();
            ListPool<Vector2>.Clear();
            ListPool<Color>.Clear();
            ListPool<int>.Clear();
            ListPool<HexCell>.Clear();
            
            Debug.Log("### HexGrid OnDestroy!!");
        }

        /// <summary>
        /// Each byte is divided by 255.
        /// </summary>
        public Vector2[,] NoiseMapByteToVector2(stNoiseValue[,] noiseValues)
        {
            int width = noiseValues.GetLength(0);
            int height = noiseValues.GetLength(1);
            Vector2[,] noiseMap = new Vector2[width, height];

            for (int x = 0; x < width; x++)
            {
                for (int z = 0; z < height; z++)
                {
                    noiseMap[x, z].x = noiseValues[x, z].height / 255.0f;
                    noiseMap[x, z].y = noiseValues[x, z].water / 255.0f;
                }
            }

            return noiseMap;
        }

        public stNoiseValue[,] NoiseMapVector2ToByte(Vector2[,] noises)
        {
            int width = noises.GetLength(0);
            int height = noises.GetLength(1);
            stNoiseValue[,] noiseMap = new stNoiseValue[width, height];

            for (int x = 0; x < width; x++)
            {
                for (int z = 0; z < height; z++)
                {
                    // The cast truncates: 0.5 becomes 127 and 1 becomes 255. Inputs are expected
                    // to lie in 0..1.
                    noiseMap[x, z].height = (byte)(noises[x, z].x * 255.0f);
                    noiseMap[x, z].water = (byte)(noises[x, z].y * 255.0f);
                }
            }

            return noiseMap;
        }

        public void GenerateMapInEditing()
        {
            HexGrid.isEditMode = true;
            // Clear runs first so old chunk objects are destroyed before the arrays are replaced.
            Clear();

            // Recomputed after Clear because the chunk counts may have been changed since Awake.
            cellCountX = chunkCountX*HexMetrics.chunkSizeX;
            cellCountZ = chunkCountZ*HexMetrics.chunkSizeZ;
            numCells = cellCountX*cellCountZ;
        
            float[,] noiseMap = HexNoise.GenerateNoiseMap(cellCountX, cellCountZ, seed, noiseScale, octaves, persistance, lacunarity);

            Vector2[,] userMap = new Vector2[cellCountX, cellCountZ];
            for (int z = 0; z < cellCountZ; z++)
            {
                for (int x = 0; x < cellCountX; x++)
                {
                    // Only the height channel is filled; water stays 0, so no cell made from this
                    // map gets water from the byte grid.
                    userMap[x, z].x = noiseMap[x, z]; //=> noises[x, z].height
                }
            }

            ApplyUserTexture(userMap);

            this.noises = NoiseMapVector2ToByte(userMap);
            HexMetrics.noiseMap = this.noises;
            chunks = new HexGridChunk[chunkCountX, chunkCountZ];
            cells = new Dictionary<int, HexCell>();
            // Enabled last, once the byte map, chunk array and dictionary exist.
            GetComponent<HexGridGaming>().enabled = true;
        }

        public void GenerateMapInGaming(Action callback)
        {
            HexGrid.isEditMode = false;
            Clear();

            // Without a shared map a flat one is made: every height 128, about 0.502 after
            // scaling, and no water. Chunk counts come from the cell counts Awake set, divided by
            // the chunk sizes.
            if (HexMetrics.noiseMap == null)
            {
                numCells = cellCountX * cellCountZ;
                this.chunkCountX = this.cellCountX/HexMetrics.chunkSizeX;
                this.chunkCountZ = this.cellCountZ/HexMetrics.chunkSizeZ;
            
                this.noises = new stNoiseValue[this.cellCountX, this.cellCountZ];

                for (int z = 0; z < cellCountZ; z++)
                {
                    for (int x = 0; x < cellCountX; x++)
                    {
                        this.noises[x, z].height = 128;
                        this.noises[x, z].water = 0;
                    }
                }

                HexMetrics.noiseMap = this.noises;
                chunks = new HexGridChunk[chunkCountX, chunkCountZ];
                cells = new Dictionary<int, HexCell>();

                if (callback != null)
                {
                    // The callback runs synchronously before return; this branch does not enable
                    // HexGridGaming.
                    callback();
                }

                Debug.Log("## HexGrid Inited!!");
            }
            else
            {
                // The shared map is reused as is, so it must be at least cellCountX by cellCountZ
                // for CreateCell's lookups.
                this.noises = HexMetrics.noiseMap;

                numCells = cellCountX * cellCountZ;
                this.chunkCountX = this.cellCountX / HexMetrics.chunkSizeX;
                this.chunkCountZ = this.cellCountZ / HexMetrics.chunkSizeZ;
                chunks = new HexGridChunk[chunkCountX, chunkCountZ];
                cells = new Dictionary<int, HexCell>();
                GetComponent<HexGridGaming>().enabled = true;

                if (callback != null)
                {
                    callback();
                }
            }
        }

        public void ApplyUserTexture(Vector2[,] noiseMap)
        {
        }

        public void Clear()
        {
            // Chunk objects are destroyed with DestroyImmediate, so this also works in the editor.
            // The loop goes by the size of the chunks array, which the chunk counts may have left
            // since it was made.
            if (cells != null)
            {
                cells = null;
            }

            if (chunks != null)
            {
                for (int z = 0; z < chunks.GetLength(1); z++)
                {
                    for (int x = 0; x < chunks.GetLength(0); x++)
                    {
                        HexGridChunk chunk = chunks[x, z];
                        if (chunk)
                        { 
                            chunk.Clear();
                            DestroyImmediate(chunk.gameObject);
                        }
                    }
                }

                chunks = null;
            }

            // HexGridGaming must be on the same object as this grid.
            GetComponent<HexGridGaming>().Clear();
        }

        public void RemoveChunk(HexGridChunk chunk)
        {
            if (chunk != null)
            {
                // Emptying the slot lets RequestCreateChunks instantiate the chunk again; its
                // cells stay in the dictionary until the new chunk's fill overwrites them.
                chunks[chunk.chunkIdxX, chunk.chunkIdxZ] = null;
                chunk.Clear();
                DestroyImmediate(chunk.gameObject);
            }
        }

        public Vector3 GetCellPosition(int x, int z)
        {
            if (noises == null)
            {
                Debug.LogError("在地图初始化完成前调用 GetCellPosition！！");
                return Vector3.zero;
            }

            // Odd rows shift half a column right: x + 0.5z - z/2 adds 0.5 on odd z and 0 on even
            // z. Columns are 17.32 apart and rows 15. Example: (2,1) gives (43.30, 0, 15).
            Vector3 position = new Vector3(
                (x + z * 0.5f - z / 2) * 8.6602545f * 2f, 
                0,
                z * 10f * 1.5f);

            return position;
        }

        public Vector3 GetCellPosition(Vector3 pos)
        {
            // Snaps a world point to the nearest cell center: local point, cube coordinates,
            // row-major index, then offset column and row. X + Z/2 is the offset column, so cube
            // (1,2) gives index 2 + 2 * cellCountX, column 2, row 2. A column beyond the last
            // carries into the next row through % and /.
            pos = m_Transform.InverseTransformPoint(pos);
            HexCoordinates coordinates = HexCoordinates.FromPosition(pos);

            int idx = coordinates.X + coordinates.Z * cellCountX + coordinates.Z / 2;
            int x = idx % cellCountX;
            int z = idx / cellCountX;

            return GetCellPosition(x, z);
        }

        public void GetXZ(Vector3 pos, out int x, out int z)
        {
            // Same conversion as GetCellPosition(Vector3), returning the column and row instead of
            // a position.
            pos = m_Transform.InverseTransformPoint(pos);
            HexCoordinates coordinates = HexCoordinates.FromPosition(pos);

            int idx = coordinates.X + coordinates.Z * cellCountX + coordinates.Z / 2;
            x = idx % cellCountX;
            z = idx / cellCountX;
        }

        public int Distance(HexCoordinates a, HexCoordinates b)
        {
            // Hex distance is the largest of the three cube differences: (0,0) to (2,-1) differs
            // by 2, 1 and 1, giving 2.
            int diff_x = Math.Abs(a.X - b.X);
            int diff_y = Math.Abs(a.Y - b.Y);
            int diff_z = Math.Abs(a.Z - b.Z);

            if (diff_x >= diff_y && diff_x >= diff_z)
            {
                return diff_x;
            }
            else if (diff_y >= diff_z)
            {
                return diff_y;
            }

            return diff_z;
        }

        public HexCoordinates[] FindPath(HexCoordinates from, HexCoordinates to)
        {
            List<HexCoordinates> path = new List<HexCoordinates>();
            return path.ToArray();
        }

        void CreateCell(int x, int z, int idx)
        {
            // Same layout as GetCellPosition; the position is stored before Elevation is set so
            // the elevation setter writes its height onto it.
            Vector3 position = new Vector3(
                (x + z*0.5f - z/2)*8.6602545f*2f,
                0,
                z*10f*1.5f);

            HexCell cell =
                cells[idx] = new HexCell();

            cell.coordinates = HexCoordinates.FromOffsetCoordinates(x, z);
            cell.coordX = x;
            cell.coordZ = z;

            cell.Color = defaultColor;
            cell.Position = position;

            stNoiseValue noiseValue = noises[x, z];

            cell.noise = noiseValue.height/255.0f;
            float noise = cell.noise;

            // Linking runs before elevation and water are set, and the cell joins its chunk only
            // at the end, after those setters have run.
            ConnectCells(x, z, idx, cell);

            // The first assignment sets height 0, since elevation starts at int.MinValue.
            cell.Elevation = 0;
            cell.terrainRegion = GetTerrainRegion(noise);
            cell.Color = GetTerrainColor(cell.terrainRegion);

            // Region 0 cells get water level 0 and count as under water. For other cells with
            // water 100 or more, the water level is already 0 so that set changes nothing, and
            // elevation drops to -1, also under water; the rest get int.MinValue and stay dry.
            // Example: water 120 in region 2 gives elevation -1, water level 0 and black water;
            // water 200 gives the same without black water.
            if (cell.terrainRegion == 0)
            {
                cell.WaterLevel = 0;
            }
            else
            {
                if (noiseValue.water >= 100)
                {
                    cell.WaterLevel = cell.Elevation;
                    cell.Elevation = cell.Elevation - 1;
                }
                else
                {
                    cell.WaterLevel = Int32.MinValue;
                }
            }

            if (noiseValue.water >= 100 && noiseValue.water <= 156)
            {
                cell.IsBlackWater = true;
            }

            AddCellToChunk(x, z, cell);
        }

        void CreateCellLabel(HexCell cell)
        {
            Vector3 position = cell.Position;
            Text label = Instantiate(cellLabelPrefab);

            // The label sits at the cell's x and z, and its local z is set to minus the height
            // minus one, the same rule the Elevation setter keeps.
            label.rectTransform.anchoredPosition = new Vector2(position.x, position.z);
            label.text = string.Empty + cell.coordX + ", " + cell.coordZ;
            cell.uiRect = label.rectTransform;

            if (cell.chunk && cell.chunk.canvasTransform)
            {
                cell.uiRect.SetParent(cell.chunk.canvasTransform, false);
                Vector3 vPos = cell.uiRect.localPosition;
                vPos.z = -position.y - 1.0f;
                cell.uiRect.localPosition = vPos;
            }
        }

        HexCell GetCell(int idx)
        {
            // Null for cells not yet created, which SetNeighbor then ignores.
            if (cells.ContainsKey(idx))
            {
                return cells[idx];
            }

            return null;
        }

        void ConnectCells(int x, int z, int idx, HexCell cell)
        {
            // Cells are created chunk by chunk, so a neighbor may not exist yet; because
            // SetNeighbor links both ways and skips null, whichever cell of a pair comes later
            // makes the link. W, SW and SE are always looked up, forward neighbors only at chunk
            // edges, where the next chunk may have been filled first.
            if (x > 0)
            {
                cell.SetNeighbor(HexDirection.W, GetCell(idx - 1));
            }

            if (z > 0)
            {
                // Odd rows are shifted right, so their lower neighbors are the same column and the
                // next; even rows use the previous column and the same. Example: (3,1) links SW to
                // (3,0) and SE to (4,0).
                if (z % 2 == 1)
                {
                    cell.SetNeighbor(HexDirection.SW, GetCell(idx - cellCountX));
                    if (x < cellCountX - 1)
                    {
                        cell.SetNeighbor(HexDirection.SE, GetCell(idx - cellCountX + 1));
                    }
                }
                else
                {
                    if (x > 0)
                    {
                        cell.SetNeighbor(HexDirection.SW, GetCell(idx - cellCountX - 1));
                    }

                    cell.SetNeighbor(HexDirection.SE, GetCell(idx - cellCountX));
                }
            }

            // At a chunk's left column on even rows, the cell up and to the left lies in the chunk
            // to the left.
            if (x > 0 && x % HexMetrics.chunkSizeX == 0 && z % 2 == 0)
            {
                cell.SetNeighbor(HexDirection.NW, GetCell(idx + cellCountX - 1));
            }

            // At a chunk's right column, the east cell and, on odd rows, the upper right cell lie
            // in the next chunk.
            if (x != cellCountX - 1 && x % HexMetrics.chunkSizeX == HexMetrics.chunkSizeX - 1)
            {
                cell.SetNeighbor(HexDirection.E, GetCell(idx + 1));
                if (z % 2 == 1 && z != cellCountZ - 1)
                {
                    cell.SetNeighbor(HexDirection.NE, GetCell(idx + cellCountX + 1));
                }
            }

            // At a chunk's top row, the cells at idx + cellCountX and idx + cellCountX + 1 in the
            // next row are linked as NW and NE.
            if (z != cellCountZ - 1 && z % HexMetrics.chunkSizeZ == HexMetrics.chunkSizeZ - 1)
            {
                cell.SetNeighbor(HexDirection.NW, GetCell(idx + cellCountX));
                if (x != cellCountX - 1)
                {
                    cell.SetNeighbor(HexDirection.NE, GetCell(idx + cellCountX + 1));
                }
            }
        }

        public int GetTerrainRegion(float fNoiseY)
        {
            // Returns the first region whose threshold is at or above the noise; noise above every
            // threshold gives the last. Example: thresholds 0.3, 0.5 and noise 0.4 give region 1.
            for (int i = 0; i < m_Regions.Length; i++)
            {
                if (fNoiseY <= m_Regions[i].height)
                {
                    return i;
                }
            }

            return m_Regions.Length-1;
        }

        public Color GetTerrainColor(int iRegion)
        {
            return m_Regions[iRegion].color;
        }

        void AddCellToChunk(int x, int z, HexCell cell)
        {
            int idxX = x / HexMetrics.chunkSizeX;
            int idxZ = z / HexMetrics.chunkSizeZ;

            // The chunk must already be instantiated, as RequestCreateChunks ensures.
            HexGridChunk chunk = chunks[idxX, idxZ];
            chunk.AddCell(cell);
        }

        public HexGridChunk GetChunk(int iChunkIdxX, int iChunkIdxZ)
        {
            return chunks[iChunkIdxX, iChunkIdxZ];
        }

        public void RequestCreateChunks(List<ChunkCreateInfo> chunkInfos, Action<HexGridChunk> callback)
        {
            // A grid cleared while its map stays, as HexGridGaming leaves it when disabled, gets
            // empty chunk slots and cells back, so its chunks are created again on resume.
            if (chunks == null && noises != null)
            {
                chunks = new HexGridChunk[chunkCountX, chunkCountZ];
                cells = new Dictionary<int, HexCell>();
            }

            if (chunks == null)
            {
                return;
            }

            foreach (ChunkCreateInfo chunkInfo in chunkInfos)
            {
                // Out-of-range requests are skipped and get no chunk assigned here.
                if (chunkInfo.iIdxX < 0 || chunkInfo.iIdxX >= chunkCountX ||
                    chunkInfo.iIdxZ < 0 || chunkInfo.iIdxZ >= chunkCountZ)
                {
                    continue;
                }

                chunkInfo.chunk = chunks[chunkInfo.iIdxX, chunkInfo.iIdxZ];
                // The callback fires only for chunks instantiated by this call, on the main
                // thread, before any of their cells exist.
                if (chunkInfo.chunk == null)
                {
                    chunkInfo.chunk = CreateChunkInstance(chunkInfo.iIdxX, chunkInfo.iIdxZ);
                    callback(chunkInfo.chunk);
                }
            }

            // Cells are filled on a new thread or inline; either way the list and its entries go
            // back to their pools afterward, so the caller must not reuse them after this call.
            if (HexMetrics.bUseThread)
            {
                ThreadStart threadStart = delegate
                {
                    CreateChunkThread(chunkInfos);
                };

                new Thread(threadStart).Start();
            }
            else
            {
                CreateChunkThread(chunkInfos);
            }
        }

        void CreateChunkThread(List<ChunkCreateInfo> chunkInfos)
        {
            // Three passes: fill the cells of every chunk, queue those needing a mesh, then return
            // the entries and the list to their pools. Meshes are built by Update on the main
            // thread, not here.
            foreach (ChunkCreateInfo info in chunkInfos)
            {
                if (info.chunk)
                {
                    CreateChunkCells(info.chunk);
                }
            }

            foreach (ChunkCreateInfo info in chunkInfos)
            {
                if (info.chunk && info.bCreateMesh && !info.chunk.IsMeshCreated())
                {
                    lock (m_queChunksToGenMesh)
                    {
                        if (info.chunk != null)
                        {
                            m_queChunksToGenMesh.Enqueue(info.chunk);
                        }
                        else
                        {

                            Debug.LogError("## m_queChunksToGenMesh.Enqueue(info.chunk) chunk is null!!");
                        }
                    }
                }
            }

            foreach (ChunkCreateInfo info in chunkInfos)
            {
                TPool<ChunkCreateInfo>.Destroy(info);
            }

            chunkInfos.Clear();
            TPool<List<ChunkCreateInfo>>.Destroy(chunkInfos);
        }

        HexGridChunk CreateChunkInstance(int idxX, int idxZ)
        {
            // Runs on the main thread, since it instantiates a Unity object; RequestCreateChunks
            // calls it before any worker starts.
            chunks[idxX, idxZ] = Instantiate(chunkPrefab);
            HexGridChunk chunk = chunks[idxX, idxZ];

            chunk.bCreateMesh = false;

            chunk.name = "chunk_" + idxX +"_" + idxZ;
            chunk.transform.SetParent(m_Transform);
            // The chunk's origin is its first cell's column and row: with chunk sizes of 5, chunk
            // (2,1) starts at cell (10,5).
            chunk.SetCoord(idxX*HexMetrics.chunkSizeX, idxZ*HexMetrics.chunkSizeZ);

            return chunk;
        }

        void CreateChunkCells(HexGridChunk chunk)
        {
            // The workers of several requests and the main thread's lookups share the dictionary,
            // so a chunk is filled under its lock.
            lock (cells)
            {
                // Two requests naming the same chunk fill it once, since the flag is checked and
                // set under the same lock.
                if (chunk.bCellCreated)
                {
                    return;
                }

                for (int z = 0; z < HexMetrics.chunkSizeZ; z++)
                {
                    for (int x = 0; x < HexMetrics.chunkSizeX; x++)
                    {
                        int iCellX = chunk.coordX + x;
                        int iCellZ = chunk.coordZ + z;
                        int idx = iCellZ*cellCountX + iCellX;
                        CreateCell(iCellX, iCellZ, idx);
                    }
                }

                chunk.bCellCreated = true;
            }
        }

        void Update()
        {
            // The unlocked count check only skips frames with nothing queued; the drain itself
            // holds the lock so the worker cannot enqueue midway.
            if (m_queChunksToGenMesh.Count == 0)
            {
                return;
            }
            lock (m_queChunksToGenMesh)
            {
                while (m_queChunksToGenMesh.Count > 0)
                {
                    HexGridChunk chunk = m_queChunksToGenMesh.Dequeue();
                    if (chunk != null)
                    {
                        chunk.Refresh(true);
                    }
                }
            }
        }

        public HexGridChunk CreateChunkMesh(int x, int z, bool bCreateMesh)
        {
            if (x < 0 || x >= chunkCountX || 
                z < 0 || z >= chunkCountZ)
            {
                return null;
            }

            if (chunks == null)
            {
                return null;
            }

            HexGridChunk chunk = chunks[x, z];
            // Builds the mesh at once on the caller's thread when asked and not yet built;
            // otherwise returns the chunk as is.
            if (bCreateMesh && !chunk.IsMeshCreated())
            {
                chunk.Refresh(true);
            }

            return chunk;
        }

        public HexCell GetCell(Vector3 position)
        {
            if (cells == null)
            {
                return null;
            }

            position = m_Transform.InverseTransformPoint(position);
            HexCoordinates coordinates = HexCoordinates.FromPosition(position);

            // Cells whose chunk has not been filled are not in the dictionary, so positions over
            // them return null, as do those beside the map's left or right edge, whose index would
            // wrap into the next or previous row.
            int idx = coordinates.X + coordinates.Z*cellCountX + coordinates.Z/2;
            int iOffsetX = coordinates.X + coordinates.Z/2;
            lock (cells)
            {
                if (iOffsetX >= 0 && iOffsetX < cellCountX && cells.ContainsKey(idx))
                {
                    return cells[idx];
                }
            }
            return null;
        }

        public void CreateRegion(stOffsetCoordinates[] arrCoords, Action<HexRegion> callback, Color color )
        {
            // The prefab loads through a coroutine, so the callback runs later, not before this
            // method returns. Each coordinate's cell center is triangulated between Prepare and
            // Apply.
            StartCoroutine(Sylania.Assets.Helper.WaitForInstantiate("Assets/Prefab/WorldMap/HexRegion.prefab", delegate(GameObject go)
            {
                Transform transform = go.transform;
                transform.position = Vector3.zero;
                transform.rotation = Quaternion.identity;
                transform.localScale = Vector3.one;

                MeshRenderer meshRenderer = go.GetComponent<MeshRenderer>();
                Material material = meshRenderer.material;
                material.color = color;

                HexRegion hexRegion = go.GetComponent<HexRegion>();

                hexRegion.Prepare();
                for (int i = 0; i < arrCoords.Length; i++)
                {
                    stOffsetCoordinates coord = arrCoords[i];
                    Vector3 position = GetCellPosition(coord.x, coord.z);
                    hexRegion.Triangulate(position);
                }

                hexRegion.Apply();

                callback(hexRegion);

            }));
        }
    }
}
