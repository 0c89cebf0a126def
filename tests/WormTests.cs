/*
 * Tests checkCollision against the border and against the worm's own body, building each worm
 * directly with addNext and Move on a 100 by 100 field.
 */
using System.Drawing;
using Xunit;

namespace Worms.Tests
{
    public class WormTests
    {
        [Fact]
        public void checkCollisionAtBorder()
        {
            Worm worm = new Worm(5, 10, 100, 100);
            //Innen: erste und letzte freie Zelle; Rand: links, rechts, oben, unten
            Point[] inside = { new Point(10, 10), new Point(80, 80) };
            // A coordinate of 0 or 90 counts as border, so only 10 to 80 is open on each axis.
            Point[] border = { new Point(0, 50), new Point(90, 50), new Point(50, 0), new Point(50, 90) };

            foreach (Point point in inside)
            {
                worm.clearWormPoints();
                worm.addNext(point);
                Assert.False(worm.checkCollision(100, 100));
            }
            foreach (Point point in border)
            {
                worm.clearWormPoints();
                worm.addNext(point);
                Assert.True(worm.checkCollision(100, 100));
            }
        }

        [Fact]
        public void checkCollisionWithItself()
        {
            Worm worm = new Worm(5, 10, 100, 100);
            worm.addNext(30, 30);
            // Four growing steps right from (30, 30) give five points up to (70, 30).
            for (int i = 0; i < 4; i++)
                worm.Move(2, false);

            //Unten, links, dann oben auf den eigenen Körper
            worm.Move(3, true);
            worm.Move(4, true);
            Assert.False(worm.checkCollision(100, 100));
            // Down reaches (70, 40) and left (60, 40), each dropping a tail point; up then lands
            // on (60, 30), which is still part of the body.
            worm.Move(1, true);
            Assert.True(worm.checkCollision(100, 100));
        }
    }
}
