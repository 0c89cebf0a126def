/*
 * Draws a worm onto a fixed-size white bitmap, stamping a tail image at each of its points and a
 * head image at the last one. The constructor builds the canvas and its Graphics once; each
 * drawWorm call clears and redraws that same bitmap.
 */
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Worms {
    class WormDraw {
        private Bitmap canvas;
        private Pen pen;
        private System.Drawing.Graphics graphic;
        private Worm worm = null;

        private string headPic = @"C:\Users\player1\Documents\Visual Studio 2013\Projects\Worms\Worms\wormhead.bmp";
        private string tailPic = @"C:\Users\player1\Documents\Visual Studio 2013\Projects\Worms\Worms\wormtail.bmp";
        
        public WormDraw(Worm worm,int pictureX,int pictureY) {
            this.worm = worm;
            canvas = new Bitmap(pictureX,pictureY);
            pen=new Pen(Color.DarkGreen,3);
            graphic = System.Drawing.Graphics.FromImage(canvas);
        }

        public Bitmap drawWorm() {
            if (worm == null)
                return null;

            graphic.Clear(Color.White);

            // Points are drawn in list order, so later images overlap earlier ones; with three
            // points, indices 0 and 1 get tails and 2 gets the head.
            for (int i = 0; i < worm.wormPoints.Count; i++) {
                if (i != worm.wormPoints.Count - 1) {
                    // The file is reloaded from disk for every point and disposed right after
                    // drawing.
                    using (Image tail = Image.FromFile(tailPic))
                        graphic.DrawImage(tail, worm.wormPoints[i].X, worm.wormPoints[i].Y);
                }
                else {
                    using (Image head = Image.FromFile(headPic))
                        graphic.DrawImage(head, worm.wormPoints[i].X, worm.wormPoints[i].Y);
                }
            }

            // The same Bitmap instance comes back on every call, so the next call overwrites what
            // a caller holds.
            return canvas;
        }
    }
}
