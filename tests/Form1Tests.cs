/*
 * Plays Form1 through the same handlers that InitializeComponent connects, calling the protected
 * OnKeyDown of the form and OnTick of its timer by reflection, so no real key press or timer
 * interval is needed. Each test builds a new form whose constructor has already started a game,
 * then reads the worm, the berries, the timer state and the drawn bitmap through the internal
 * fields. Only the game-over test runs a modal box and needs a second timer to close it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Worms.Tests
{
    /// <summary>
    /// Spielt über die Ereignisse des Fensters, wie Main sie verbindet (unter xvfb-run)
    /// </summary>
    public class Form1Tests
    {
        /// <summary>
        /// Löst ein Ereignis über seine geschützte On-Methode aus, wie Windows Forms es tut
        /// </summary>
        private static void raise(object control, string method, EventArgs e)
        {
            // Instance together with NonPublic is needed because the On methods are protected; the
            // event argument is passed as the single parameter.
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        [Fact]
        public void startDrawsWormAndBerry()
        {
            using (Form1 form = new Form1())
            {
                Bitmap field = (Bitmap)form.pictureBox1.Image;
                Point head = form.worm.getHead();
                Point tail = form.worm.wormPoints[0];
                Point berry = form.items.getPointAt(0);

                Assert.Equal(form.worm.getWormSize(), form.worm.wormPoints.Count);
                Assert.Single(form.items.itemPoints);
                Assert.True(form.timer1.Enabled);
                // Pixels are read 5 pixels into each cell so that the check lands inside the cell;
                // the head, the body point at index 0 and the berry must each show their own
                // colour.
                Assert.Equal(Color.DarkGreen.ToArgb(), field.GetPixel(head.X + 5, head.Y + 5).ToArgb());
                Assert.Equal(Color.LimeGreen.ToArgb(), field.GetPixel(tail.X + 5, tail.Y + 5).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), field.GetPixel(berry.X + 5, berry.Y + 5).ToArgb());
            }
        }

        [Fact]
        public void arrowKeysSteerWorm()
        {
            // Keys and expected head offsets pair up by index; the first key is Up because the
            // worm starts moving right, so no key turns it straight back.
            Keys[] keys = { Keys.Up, Keys.Left, Keys.Down, Keys.Right };
            Size[] steps = { new Size(0, -10), new Size(-10, 0), new Size(0, 10), new Size(10, 0) };

            using (Form1 form = new Form1())
            {
                // Without berries no tick can make the worm grow or place a new berry, so only the
                // head position changes.
                form.items.clearItemPoints();
                //Je Taste zwei Schritte, damit der Wurm sich nicht selbst trifft
                for (int i = 0; i < keys.Length; i++)
                {
                    raise(form, "OnKeyDown", new KeyEventArgs(keys[i]));
                    for (int n = 0; n < 2; n++)
                    {
                        Point head = form.worm.getHead();
                        raise(form.timer1, "OnTick", EventArgs.Empty);
                        // Adding a Size to a Point shifts it by that offset, so each tick must
                        // move the head exactly one 10-pixel step in the chosen direction.
                        Assert.Equal(head + steps[i], form.worm.getHead());
                    }
                }
            }
        }

        [Fact]
        public void eatingBerryGrowsWormAndAddsBerry()
        {
            using (Form1 form = new Form1())
            {
                int size = form.worm.getWormSize();
                Point head = form.worm.getHead();
                // The berry lies two steps below the head: the first tick only reaches the cell in
                // between, and the second lands on the berry.
                Point berry = new Point(head.X, head.Y + 20);
                form.items.clearItemPoints();
                form.items.itemPoints.Add(new ItemPoint(berry, 1));
                raise(form, "OnKeyDown", new KeyEventArgs(Keys.Down));

                raise(form.timer1, "OnTick", EventArgs.Empty);
                Assert.Equal(berry, form.items.getPointAt(0));

                // On the eating tick the old berry is replaced by one new berry, but the length
                // stays the same because removeTail was still true for this move.
                raise(form.timer1, "OnTick", EventArgs.Empty);
                Assert.Single(form.items.itemPoints);
                Assert.NotEqual(berry, form.items.getPointAt(0));
                Assert.Equal(size, form.worm.wormPoints.Count);

                // Only the following move keeps its tail, so the worm is one point longer.
                raise(form.timer1, "OnTick", EventArgs.Empty);
                Assert.Equal(size + 1, form.worm.wormPoints.Count);
            }
        }

        [Fact]
        public void borderEndsGameAndNewGameStarts()
        {
            using (Form1 form = new Form1())
            using (Timer closer = new Timer())
            {
                int boxes = 0;
                bool running = true;
                //Game-Over-Box zählen und schließen
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        boxes++;
                        running = form.timer1.Enabled;
                        box.Close();
                    }
                };
                closer.Start();

                //Neuen Kopf direkt unter den oberen Rand setzen
                form.worm.addNext(100, 10);
                // The new head at y 10 moves up to y 0, which checkCollision treats as the border.
                raise(form, "OnKeyDown", new KeyEventArgs(Keys.Up));
                raise(form.timer1, "OnTick", EventArgs.Empty);
                closer.Stop();

                // Exactly one box, shown while the game timer was stopped, followed by newGame
                // restoring full length, one berry and a running timer.
                Assert.Equal(1, boxes);
                Assert.False(running);
                Assert.Equal(form.worm.getWormSize(), form.worm.wormPoints.Count);
                Assert.Single(form.items.itemPoints);
                Assert.True(form.timer1.Enabled);
            }
        }
    }
}
