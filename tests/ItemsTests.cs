/*
 * Checks that addItem never puts a berry on the worm, on a field with only one free cell.
 */
using System.Drawing;
using Xunit;

namespace Worms.Tests
{
    public class ItemsTests
    {
        [Fact]
        public void addItemPlacesBerryBesideWorm()
        {
            //Wurm auf allen Zellen bis auf (90, 90)
            Worm worm = new Worm(5, 10, 100, 100);
            for (int y = 0; y < 100; y += 10)
                for (int x = 0; x < 100; x += 10)
                    if (x != 90 || y != 90)
                        worm.addNext(x, y);
            Items items = new Items(worm, 100, 100);

            items.addItem(1);

            // Of the 100 cells, 99 are covered, so (90, 90) is the only place left.
            Assert.Equal(new Point(90, 90), items.getPointAt(0));
        }
    }
}
