using UnityEngine;
using System.Collections.Generic;
#if UNITY_EDITOR
using UnityEditor;
#endif

namespace HexMap
{
    public class HexGridGaming : MonoBehaviour
    {
        static public int viewRangeInChunk = 1;
        public HexMapCamera m_HexMapCamera;

        //chunk ccenter created.
        int focusedChunkX = int.MinValue;
        int focusedChunkZ = int.MinValue;

        // reference
        HexGrid hexGrid;
        Camera mainCamera;
        Transform cameraTransform;

        float chunkWidth;
        float chunkHeight;
        HashSet<HexGridChunk> m_CreatedChunks = new HashSet<HexGridChunk>();

        void Awake()
        {
            hexGrid = GetComponent<HexGrid>();
            if (null == hexGrid)
            {
                Debug.LogError("Failed to find HexGrid Component!!");
            }
            mainCamera = Camera.main;
            cameraTransform = mainCamera.transform;
        }

        private void GenerateChunks()
        {
        }

        void OnDisable()
        {

            TPool<List<ChunkCreateInfo>>.Clear();

            hexGrid.Clear();
        }

        // Use this for initialization
        void Start()
        {
            chunkWidth = 138.56407f;
            chunkHeight = 120f;
        }

        public void Clear()
        {
            chunkWidth = 138.56407f;
            chunkHeight = 120f;
            focusedChunkX = int.MinValue;
            focusedChunkZ = int.MinValue;
            // The grid destroys every chunk when it calls this.
            m_CreatedChunks.Clear();
        }

        void Update()
        {
            Vector3 worldPos;
            var cameraDir = cameraTransform.forward;
            var cameraPosition = cameraTransform.position;

            // 相机中心射线产生的点，是视图的中心点
            worldPos = cameraPosition + cameraDir * Mathf.Abs(cameraPosition.y / cameraDir.y);

            // 计算出视图中心点的 chunk 索引，导致视图的所有区块的计算
            int xc = Mathf.FloorToInt(worldPos.x / chunkWidth);
            int zc = Mathf.FloorToInt(worldPos.z / chunkHeight);

            if (xc != focusedChunkX || zc != focusedChunkZ)
            {
                // ensure there is a line of chunks created either side of the creation point.
                // create 3x4 chunks, ensure create mesh
                int range = viewRangeInChunk + 1;
                var chunkCreateInfos = TPool<List<ChunkCreateInfo>>.Get();
                for (int z = -range; z <= range + 1; ++z)
                {
                    for (int x = -range; x <= range; ++x)
                    {
                        // create the real world map terrain and the rest as blank filler
                        bool bCreateMesh = !(z == -range || z == range + 1 || x == -range || x == range);
                        var info = TPool<ChunkCreateInfo>.Get();
                        info.iIdxX = xc + x;
                        info.iIdxZ = zc + z;
                        info.bCreateMesh = bCreateMesh;
                        info.chunk = null;
                        chunkCreateInfos.Add(info);
                    }
                }
                // create the necessary chunks
                focusedChunkX = xc;
                focusedChunkZ = zc;
                hexGrid.RequestCreateChunks(chunkCreateInfos, OnChunkCreated);
            }
        }

        float m_fCheckElapsed = 0;
        private void FixedUpdate()
        {
            if (focusedChunkX == int.MinValue) return;

            m_fCheckElapsed += Time.fixedDeltaTime;
            if (m_fCheckElapsed > 1.0f)
            {
                m_fCheckElapsed = 0;
                int range = viewRangeInChunk + 1;
                List<HexGridChunk> totalRemoveChunk = null;
                foreach (var chunk in m_CreatedChunks)
                {
                    int x = chunk.chunkIdxX - focusedChunkX;   // relative x coord from this chunk to central chunk
                    int z = chunk.chunkIdxZ - focusedChunkZ;   // relative z coord from this chunk to central chunk
                    
                    if (x > range || x < -range || z > range + 1 || z < -range) // a small number x, z outside the central chunk
                    {
                        // this chunk is not in camera view, check if its out of camera view for a while, if it does, remove it  
                        if ((Time.time - chunk.LastInSightTime) > 5.0f)
                        {
                            if (null == totalRemoveChunk)
                            {
                                totalRemoveChunk = new List<HexGridChunk>();
                            }
                            totalRemoveChunk.Add(chunk);
                        }
                    }
                    else
                    {
                        // this chunk is in camara view
                        chunk.LastInSightTime = (int)Time.time;
                    }
                }
                //移除区块
                lock(m_CreatedChunks)
                {
                    if (null != totalRemoveChunk)
                    {
                        foreach (var chunk in totalRemoveChunk)
                        {
                            m_CreatedChunks.Remove(chunk);
                            hexGrid.RemoveChunk(chunk);
                        }
                    }
                }
            }
        }

        private void OnChunkCreated(HexGridChunk chunk)
        {
            lock (m_CreatedChunks)
            {
                m_CreatedChunks.Add(chunk);
            }
        }
    }

    public class ChunkCreateInfo
    {
        public int iIdxX;
        public int iIdxZ;
        public bool bCreateMesh;
        public HexGridChunk chunk;
        public ChunkCreateInfo()
        {
        }
        public ChunkCreateInfo(int iX, int iZ, bool bCreateMesh)
        {
            this.iIdxX = iX;
            this.iIdxZ = iZ;
            this.bCreateMesh = bCreateMesh;
            this.chunk = null;
        }
    }
}
