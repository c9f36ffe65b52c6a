using UnityEngine;

namespace HexMap
{
    /// <summary>
    /// Sizes and shared settings of the hex map. Cells are pointy-top hexes with an outer radius
    /// of 10, so centres are 17.320509 apart along a row and rows are 15 apart, and a chunk holds
    /// 8 by 8 cells.
    /// </summary>
    public static class HexMetrics
    {
        const float outerRadius = 10f;
        const float innerRadius = outerRadius * 0.8660254f;

        public const int chunkSizeX = 8, chunkSizeZ = 8;

        // The inner part of each cell keeps its own height and colour; the rest of the way to a
        // neighbour is the bridge that blends the two.
        const float solidFactor = 0.8f;
        const float blendFactor = 1f - solidFactor;

        // Two terraces per slope give five steps: step 1 to 4 lie between the two cells, and the
        // height rises only on every other step.
        const int terracesPerSlope = 2;
        const int terraceSteps = terracesPerSlope * 2 + 1;
        const float horizontalTerraceStepSize = 1f / terraceSteps;
        const float verticalTerraceStepSize = 1f / (terracesPerSlope + 1);

        const float cellPerturbStrength = 4f;
        const float noiseScale = 0.003f;

        static Vector3[] corners = {
            new Vector3(0f, 0f, outerRadius),
            new Vector3(innerRadius, 0f, 0.5f * outerRadius),
            new Vector3(innerRadius, 0f, -0.5f * outerRadius),
            new Vector3(0f, 0f, -outerRadius),
            new Vector3(-innerRadius, 0f, -0.5f * outerRadius),
            new Vector3(-innerRadius, 0f, 0.5f * outerRadius),
            new Vector3(0f, 0f, outerRadius)
        };

        public static Texture2D NoiseSource;
        public static float riverFactor;
        public static int MountainElevation;

        /// <summary>
        /// The map's height and water bytes, kept between map builds.
        /// </summary>
        public static stNoiseValue[,] noiseMap;

        /// <summary>
        /// Fills cells and mesh lists on worker threads instead of the main thread.
        /// </summary>
        public static bool bUseThread;

        static System.Random random = new System.Random();

        /// <summary>
        /// Reads the noise texture at a world position. Without a texture every channel is 0.5,
        /// the value that moves nothing.
        /// </summary>
        public static Vector4 SampleNoise(Vector3 position)
        {
            Texture2D source = NoiseSource;
            if (source == null)
            {
                return new Vector4(0.5f, 0.5f, 0.5f, 0.5f);
            }
            Color color = source.GetPixelBilinear(position.x * noiseScale, position.z * noiseScale);
            return new Vector4(color.r, color.g, color.b, color.a);
        }

        public static HexEdgeType GetEdgeType(int elevation1, int elevation2)
        {
            if (elevation1 == elevation2)
            {
                return HexEdgeType.Flat;
            }
            int delta = elevation2 - elevation1;
            if (delta == 1 || delta == -1)
            {
                return HexEdgeType.Slope;
            }
            return HexEdgeType.Cliff;
        }

        /// <summary>
        /// A float from min up to max; safe to call from any thread.
        /// </summary>
        public static float Range(float min, float max)
        {
            lock (random)
            {
                return min + (float)random.NextDouble() * (max - min);
            }
        }

        /// <summary>
        /// A non-negative int; safe to call from any thread.
        /// </summary>
        public static int Rand()
        {
            lock (random)
            {
                return random.Next();
            }
        }

        public static Vector3 GetFirstCorner(HexDirection direction)
        {
            return corners[(int)direction];
        }

        public static Vector3 GetSecondCorner(HexDirection direction)
        {
            return corners[(int)direction + 1];
        }

        public static Vector3 GetFirstSolidCorner(HexDirection direction)
        {
            return corners[(int)direction] * solidFactor;
        }

        public static Vector3 GetSecondSolidCorner(HexDirection direction)
        {
            return corners[(int)direction + 1] * solidFactor;
        }

        /// <summary>
        /// From a cell's solid edge in this direction to the neighbour's solid edge.
        /// </summary>
        public static Vector3 GetBridge(HexDirection direction)
        {
            return (corners[(int)direction] + corners[(int)direction + 1]) * blendFactor;
        }

        public static Vector3 TerraceLerp(Vector3 a, Vector3 b, float step)
        {
            float h = step * horizontalTerraceStepSize;
            a.x += (b.x - a.x) * h;
            a.z += (b.z - a.z) * h;
            float v = Mathf.Floor((step + 1f) / 2f) * verticalTerraceStepSize;
            a.y += (b.y - a.y) * v;
            return a;
        }

        public static Color TerraceLerp(Color a, Color b, float step)
        {
            float h = step * horizontalTerraceStepSize;
            return Color.Lerp(a, b, h);
        }

        /// <summary>
        /// Shifts a point sideways by the noise at it, so cell edges are not perfectly straight.
        /// </summary>
        public static Vector3 Perturb(Vector3 position)
        {
            Vector4 sample = SampleNoise(position);
            position.x += (sample.x * 2f - 1f) * cellPerturbStrength;
            position.z += (sample.z * 2f - 1f) * cellPerturbStrength;
            return position;
        }
    }
}
