/*
 * Holds one map cell's elevation, water level, color and position, and its links to up to six
 * neighbors. Changing elevation, water level, black water or color refreshes the cell's chunk and
 * each other chunk a neighbor belongs to, so borders redraw on both sides. Neighbor links are set
 * in pairs, so each link is visible from both cells. Elevation also moves the position's height
 * and the depth of an attached label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace HexMap
{
    public class HexCell
    {
        public HexGridChunk chunk;
        public int coordX;
        public int coordZ;
        public HexCoordinates coordinates;

        public float noise;
        public RectTransform uiRect;
        private int waterLevel;
        private bool isBlackWater;

        /// <summary>
        /// Indexed by (int)HexDirection; a slot stays null where no neighbor was linked, such as at
        /// the map's edge.
        /// </summary>
        private HexCell[] neighbors = new HexCell[6];

        /// <summary>
        /// Starts at int.MinValue so the first assignment, even of 0, passes the equality check in
        /// the setter and sets the position's height.
        /// </summary>
        private int elevation = int.MinValue;

        private Vector3 m_Position;
        private Color color;

        public int terrainRegion;

        public HexCell()
        {

        }

        public int WaterLevel
        {
            get { return waterLevel; }
            set
            {
                if (waterLevel == value)
                {
                    return;
                }
                waterLevel = value;
                // A water level of 0 pulls a positive elevation down to 0; any other level at or
                // above the elevation lowers the elevation to one below it. Example: level 3 over
                // elevation 5 leaves 5, level 3 over elevation 3 sets elevation 2. Setting
                // Elevation here also triggers its own refresh.
                if (waterLevel == 0)
                {
                    if (Elevation > 0)
                        Elevation = 0;
                }
                else if (waterLevel >= elevation)
                {
                    Elevation = waterLevel - 1;
                }

                Refresh();
            }
        }

        public bool IsUnderWater
        {
            // A water level of 0 counts as under water at any elevation; int.MinValue, which
            // CreateCell gives dry cells, never does.
            get { return waterLevel == 0 || waterLevel > Elevation; }
        }

        public bool IsBlackWater
        {
            get { return isBlackWater; }
            set
            {
                if (isBlackWater != value)
                {
                    isBlackWater = value;
                    Refresh();
                }
            }
        }

        public int Elevation
        {
            get { return elevation; }
            set
            {
                if (elevation == value)
                {
                    return;
                }

                elevation = value;
                // Height in world units equals the elevation, and an attached label's local z is
                // kept at minus that height minus one.
                m_Position.y = value * 1f;
                m_Position.y +=
                    (HexMetrics.SampleNoise(m_Position).y * 2f - 1f) * 0f;

                if (uiRect)
                {
                    Vector3 uiPosition = uiRect.localPosition;
                    uiPosition.z = -m_Position.y - 1f;
                    uiRect.localPosition = uiPosition;
                }

                Refresh();
            }
        }
        public Color Color
        {
            get { return this.color; }
            set
            {
                if (value == this.color)
                {
                    return;
                }
                this.color = value;
                Refresh();
            }
        }
        public Vector3 Position
        {
            get
            {
                if (IsUnderWater)
                {
                    // Cells under water report a position 0.1 below the stored one; the setter
                    // stores the value as given.
                    return this.m_Position - Vector3.up*0.1f;
                }

                return this.m_Position;
            }
            set { this.m_Position = value; }
        }

        public float RiverSurfaceY
        {
            get
            {
                return elevation;
            }
        }

        public float WaterSurfaceY
        {
            get
            {
                return waterLevel * 1f;
            }
        }

        /// <summary>
        /// Links both ways, writing this cell into the other's opposite slot; a null cell leaves
        /// both unchanged.
        /// </summary>
        public void SetNeighbor(HexDirection direction, HexCell cell)
        {
            if (cell != null)
            {
                neighbors[(int)direction] = cell;
                cell.neighbors[(int)direction.Opposite()] = this;
            }
        }

        public HexCell GetNeighbor(HexDirection direction)
        {
            return neighbors[(int) direction];
        }

        public HexEdgeType GetEdgeType(HexDirection direction)
        {
            HexCell other = neighbors[(int) direction];
            return GetEdgeType(other);
        }

        public HexEdgeType GetEdgeType(HexCell other)
        {
            // A missing neighbor counts as flat.
            if (other == null)
            {
                return HexEdgeType.Flat;
            }
            HexEdgeType ret = HexMetrics.GetEdgeType(elevation, other.elevation);

            // Any slope from HexMetrics is reported as a cliff, so this method never returns
            // Slope.
            if (ret == HexEdgeType.Slope)
                ret = HexEdgeType.Cliff;
            return ret;
        }

        public void ClearRiverData()
        {

        }

        public bool SetRiverData(HexDirection direction, RiverData data)
        {
            return true;
        }

        public RiverData GetRiverData(HexDirection dir)
        {
            return null;
        }

        public RiverData GetRiverData(HexCell neighbor)
        {
            return null;
        }

        public bool IsRiver(HexDirection direction)
        {
            return false;
        }

        public bool IsRiver(HexCell cell)
        {
            // Finds which slot holds the given cell; a cell that is not a neighbor logs an error
            // and gives false.
            int idx = -1;
            for (int i = 0; i < neighbors.Length; i++)
            {
                if (neighbors[i] == cell)
                {
                    idx = i;
                    break;
                }
            }

            if (idx == -1)
            {
                Debug.LogError("No Neighbor!!");
                return false;
            }

            return IsRiver((HexDirection) idx);
        }

        private void Refresh()
        {
            // Does nothing until the cell has a chunk. Neighbors in the same chunk are skipped
            // since that chunk was just refreshed, but two neighbors in the same other chunk each
            // refresh it.
            if (chunk)
            {
                chunk.Refresh(true);
                for (int i = 0; i < neighbors.Length; i++)
                {
                    HexCell neighbor = neighbors[i];
                    if (neighbor != null && neighbor.chunk != chunk)
                    {
                        neighbor.chunk.Refresh(true);
                    }
                }
            }
        }
    }
}
