/*
 * Cube-style hex coordinates stored as X and Z, with Y derived as -X - Z so the three always sum
 * to zero. Offset grid positions and local-space points are converted into them, and the
 * serialized fields let Unity store them.
 */
using System;
using UnityEngine;

namespace HexMap
{
    [Serializable]
    public struct HexCoordinates
    {
        [SerializeField] private int x, z;

        public HexCoordinates(int x, int z)
        {
            this.x = x;
            this.z = z;
        }

        public int X
        {
            get { return x; }
        }

        public int Z
        {
            get { return z; }
        }

        public int Y
        {
            get { return -X - Z; }
        }

        public static HexCoordinates FromOffsetCoordinates(int x, int z)
        {
            // Each pair of rows shifts the column back by one, undoing the half-cell shift of odd
            // rows: offset (3,5) gives X 1, Z 5, Y -6.
            return new HexCoordinates(x - z/2, z);
        }

        public static HexCoordinates FromPosition(Vector3 position)
        {
            // Negative coordinates are clamped to 0, so points left of or below the map resolve to
            // edge cells.
            if (position.x < 0)
            {
                position.x = 0;
            }
            if (position.z < 0)
            {
                position.z = 0;
            }

            // 17.320509 is twice 8.6602545, the column spacing used by GetCellPosition, and 30 is
            // two rows of 15, matching the half-column shift per row. Example: (17.320509, 0, 0)
            // gives x 1, y -1, rounding to X 1, Z 0.
            float x = position.x/17.320509f;
            float y = -x;

            float offset = position.z/30f;
            x -= offset;
            y -= offset;

            int iX = Mathf.RoundToInt(x);
            int iY = Mathf.RoundToInt(y);
            int iZ = Mathf.RoundToInt(-x - y);

            // Rounding can break X + Y + Z = 0; the component with the largest rounding error is
            // rebuilt from the other two. Y alone needs no rebuild since only X and Z are stored.
            if (iX + iY + iZ != 0)
            {
                float dX = Mathf.Abs(x - iX);
                float dY = Mathf.Abs(y - iY);
                float dZ = Mathf.Abs(-x - y - iZ);

                if (dX > dY && dX > dZ)
                {
                    iX = -iY - iZ;
                }
                else if (dZ > dY)
                {
                    iZ = -iX - iY;
                }
            }

            return new HexCoordinates(iX, iZ);
        }

        public override string ToString()
        {
            return X.ToString() + "," + Y.ToString() + "," + Z.ToString();
        }
    }
}
