/*
 * Steps hex directions around their cycle of six: Opposite moves three places, while Previous and
 * Next move one and wrap between NE and NW.
 */
namespace HexMap
{
    public static class HexDirectionExtensions
    {
        public static HexDirection Opposite(this HexDirection direction)
        {
            // SE, valued 2, gives 5, which is NW; W, valued 4, gives 1, which is E.
            return (int)direction < 3 ? (direction + 3) : (direction - 3);
        }

        public static HexDirection Previous(this HexDirection direction)
        {
            return direction == HexDirection.NE ? HexDirection.NW : (direction - 1);
        }

        public static HexDirection Next(this HexDirection direction)
        {
            return direction == HexDirection.NW ? HexDirection.NE : (direction + 1);
        }
    }
}
