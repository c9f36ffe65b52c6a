/*
 * River segment data: its direction, tip, left and right cells, height, index and amount, plus up
 * to two following segments linked through SetNext.
 */
using UnityEngine;

namespace HexMap
{
    public class RiverData
    {
        public HexDirection direction;
        public HexCell tipCell;
        public HexCell leftCell;
        public HexCell rightCell;
        public float height;
        public int index;
        public float amount;

        public RiverData[] next = new RiverData[2];

        public RiverData()
        {
            
        }

        public bool SetNext(RiverData data)
        {
            // Fills slot 0, then slot 1; a third call logs an error, returns false and leaves both
            // slots unchanged.
            if (next[0] == null)
            {
                next[0] = data;
                return true;
            }
            else if (next[1] == null)
            {
                next[1] = data;
                return true;
            }

            Debug.LogError("RiverData set next Error!!");

            return false;
        }
    }
}
