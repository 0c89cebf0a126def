using System;
using System.Windows.Forms;

namespace Worms
{
    public partial class Form1 : Form
    {
        internal Worm worm = null; //Der Wurm
        internal Items items = null; //Die Früchte
        private WormsDraw wormsDraw = null; //Malt das Spielfeld
        private int direction; //1 nach oben 2 nach rechts 3 nach unten 4 nach links
        private bool removeTail = true; //false, wenn der Wurm beim nächsten Schritt wächst

        /// <summary>
        /// Konstruktor: Wurm, Items und Zeichner mit der Spielfeldgröße erzeugen und das Spiel starten
        /// </summary>
        public Form1()
        {
            // Must run first: pictureBox1 and timer1 exist only afterwards, and their 400 x 400
            // size sets up the field.
            InitializeComponent();

            worm = new Worm(5, 10, pictureBox1.Width, pictureBox1.Height);
            items = new Items(worm, pictureBox1.Width, pictureBox1.Height);
            wormsDraw = new WormsDraw(worm, items, pictureBox1.Width, pictureBox1.Height);

            newGame();
        }

        /// <summary>
        /// Neues Spiel: Listen leeren, Wurm und Beere erzeugen, Timer starten
        /// </summary>
        private void newGame()
        {
            worm.clearWormPoints();
            items.clearItemPoints();
            direction = 2;

            //Kopf setzen und den Wurm bis zu seiner Größe wachsen lassen
            worm.addHead();
            // Each Move with false adds a cell without dropping the tail, so the worm starts at
            // full size.
            while (worm.wormPoints.Count < worm.getWormSize())
                worm.Move(direction, false);

            // The berry is placed after the worm is built, so it avoids the worm's cells.
            items.addItem(1);
            pictureBox1.Image = wormsDraw.drawAll(direction);
            timer1.Start();
        }

        /// <summary>
        /// Bewegt den Wurm je Tick um ein Feld und prüft die Kollisionen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            worm.Move(direction, removeTail);
            // Growth from a berry lasts exactly one step.
            removeTail = true;

            //Rand oder Wurm getroffen: Spiel vorbei, danach neues Spiel
            if (worm.checkCollision(pictureBox1.Width, pictureBox1.Height))
            {
                // The timer is stopped before the modal box, because the box's message loop would
                // keep delivering ticks.
                timer1.Stop();
                MessageBox.Show(this, "Game Over!", "Worms");
                newGame();
                // newGame has already redrawn the field.
                return;
            }

            //Beere gefressen: beim nächsten Schritt wachsen und neue Beere setzen
            if (items.checkItemWormCollision() == 1)
            {
                // The worm grows on the next tick, not this one; on the eating tick its length
                // stays the same.
                removeTail = false;
                items.addItem(1);
            }

            pictureBox1.Image = wormsDraw.drawAll(direction);
        }

        /// <summary>
        /// Pfeiltasten setzen die Bewegungsrichtung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys leave the direction unchanged.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    direction = 1;
                    break;
                case Keys.Right:
                    direction = 2;
                    break;
                case Keys.Down:
                    direction = 3;
                    break;
                case Keys.Left:
                    direction = 4;
                    break;
            }
        }
    }
}
