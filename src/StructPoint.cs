/*
 * Pairs a field position with an item type code, and the second constructor builds the Point from
 * separate x and y values.
 */
namespace Worms
{
    public struct ItemPoint
    {
        public System.Drawing.Point point;
        public int item;

        public ItemPoint(System.Drawing.Point point, int item)
        {
            this.point = point;
            this.item = item;
        }

        public ItemPoint(int x, int y, int item)
        {
            this.point = new System.Drawing.Point(x, y);
            this.item = item;
        }
    }
}
