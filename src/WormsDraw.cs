/*
 * Renders the game state into one off-screen bitmap. The constructor binds a Graphics object to a
 * canvas of the given size. Each drawAll call clears that canvas to white, draws every entry of
 * the shared Items list, then draws the Worm's points over them and returns the same bitmap.
 * Positions from both lists are used directly as the pixel top-left corner of each sprite. The
 * head is the last worm point and is rotated to match the current move direction.
 */
using System.Drawing;
using System.Windows.Forms;
using Worms.Properties;

namespace Worms
{
    class WormsDraw
    {
        /// <summary>
        /// Reused for every frame, so callers get this same instance back each time and the next
        /// drawAll call overwrites it.
        /// </summary>
        private Bitmap canvas;
        private Pen pen;
        private Graphics graphic;



        private Worm worm = null;
        private Items items = null;

        /// <summary>
        /// Konstruktor, erzeugt das Welt-Objekt
        /// </summary>
        /// <param name="worm"></param>
        public WormsDraw(Worm worm, Items items, int pictureX, int pictureY)
        {
            this.worm = worm;
            this.items = items;
            canvas = new Bitmap(pictureX, pictureY);
            pen = new Pen(Color.DarkGreen, 3f);
            graphic = Graphics.FromImage(canvas);
        }

        /// <summary>
        /// Malt das Spielfeld
        /// </summary>
        /// <param name="wormDirection"></param>
        /// <returns></returns>
        public Bitmap drawAll(int wormDirection)
        {
            // Without a worm there is nothing to render, so no bitmap is returned.
            if(worm == null)
            {
                return null;
            }

            graphic.Clear(Color.White);
            // Items are drawn before the worm so that a worm segment covers any item on the same
            // cell.
            drawItems();
            drawWorm(wormDirection);

            return canvas;

        }

        /// <summary>
        /// Zeichnet die Früchte
        /// </summary>
        private void drawItems()
        {
            for (int i = 0; i < this.items.itemPoints.Count; i++)
            {

                Image fruit = null;

                //Fruchttyp je nach item als Image verwenden oder nicht
                switch (items.itemPoints[i].item)
                {
                    //Wenn Beere gefunden
                    case 1:
                        fruit = Properties.Resources.berry;
                        break;
                    //Wenn Schleicher gefunden
                    case 2:
                        break;
                    //Wenn Abfangpunkte gefunden
                    case 3:
                        break;
                }

                using (fruit)
                    graphic.DrawImage(fruit, items.itemPoints[i].point.X, items.itemPoints[i].point.Y);
            }
        }

        /// <summary>
        /// Zeichnet den Wurm
        /// </summary>
        /// <param name="wormDirection"></param>
        private void drawWorm(int wormDirection)
        {
            for (int i = 0; i < this.worm.wormPoints.Count; i++)
            {
                // Every point except the last is a tail segment; the last is the head, matching
                // Worm.getHead.
                if (i != this.worm.wormPoints.Count - 1)
                {
                    using (Image wormTail = Properties.Resources.wormtail)
                        graphic.DrawImage(wormTail, this.worm.wormPoints[i].X, this.worm.wormPoints[i].Y);
                }
                else
                {
                    Image wormHead = Properties.Resources.wormhead;
                    // Direction codes follow Worm.Move: 1 (up) keeps the image as stored, 2
                    // (right) turns it 90 degrees clockwise, 3 (down) 180 and 4 (left) 270, while
                    // any other code draws it unrotated.
                    switch (wormDirection)
                    {
                        case 1:
                            wormHead.RotateFlip(RotateFlipType.RotateNoneFlipNone);
                            break;
                        case 2:
                            wormHead.RotateFlip(RotateFlipType.Rotate90FlipNone);
                            break;
                        case 3:
                            wormHead.RotateFlip(RotateFlipType.Rotate180FlipNone);
                            break;
                        case 4:
                            wormHead.RotateFlip(RotateFlipType.Rotate270FlipNone);
                            break;
                    }
                    using (wormHead)
                        graphic.DrawImage(wormHead, this.worm.wormPoints[i].X, this.worm.wormPoints[i].Y);
                }
            }
        }


    }
}
