using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Worms
{
    /// <summary>
    /// Holds the items on the field; coordinates are pixel positions on a 10-pixel grid.
    /// </summary>
    class Items
    {
        private int imageX, imageY;
        
        public List<ItemPoint> itemPoints = null; //Alle Objekte
        private Worm worm = null; //würmisches Objekt

        /// <summary>
        /// Konstruktor: Welt wird erzeugt
        /// </summary>
        /// <param name="worm"></param>
        public Items(Worm worm, int X, int Y)
        {
            this.worm = worm;
            this.imageX = X;
            this.imageY = Y;

            //Liste im Konstruktor neu erstellen, damit die neuen Spelstände alle Gegenstände haben
            itemPoints = new List<ItemPoint>();
        }

        /// <summary>
        /// Generiert ein Item und fügt es in die Itemliste ein
        /// </summary>
        /// <param name="item"></param>
        public void addItem(int item)
        {
            Random random = new Random();
            
            if (itemPoints != null)
            {
                int found;
                ItemPoint liItemPoint;
                int startX = 0, startY = 0;

                // Any value but -1 forces at least one pass through the loop.
                found = -2;

                // Draws again until the cell is not on the worm.
                while (found != -1)
                {
                    // For example, a 400-pixel field gives 40 cells, so Next returns 0 to 39 and
                    // coordinates run from 0 to 390.
                    int length = imageX / 10;
                    int height = imageY / 10;

                    //Random die Spielfeldkoordinaten extrahieren und später mit der Breite oder Höhe multiplizieren. Fruchtkoordinaten sind also im Bereich der Spielfeldkoordinaten
                    startX = random.Next(0, length) * 10;
                    startY = random.Next(0, height) * 10;

                    try
                    {
                        found = worm.wormPoints.FindIndex(x => x.X == startX && x.Y == startY);
                    }
                    catch
                    {
                        // If the search throws, the current cell is accepted.
                        found = -1;
                    }
                }

                //Struct instanziieren
                liItemPoint = new ItemPoint(startX, startY, item);

                //Frucht zur Liste hinzufügen
                itemPoints.Add(liItemPoint);
            }
        }

        /// <summary>
        /// Kollision eines Items festellen
        /// </summary>
        /// <returns>Aktion der Kollision</returns>
        public int checkItemWormCollision()
        {
            int ret = 0;
            Point wormHead = worm.getHead();

            // Only the first item on the head's cell is handled.
            int found = itemPoints.FindIndex(x => x.point.X == wormHead.X && x.point.Y == wormHead.Y);

            if (found != -1)

                //Abfragedurchlauf
                switch (this.itemPoints[found].item)
                {
                    //Wenn Beere gefunden
                    case 1:
                        //itemPoints eintrag löschen
                        itemPoints.RemoveAt(found);
                        ret = 1;
                        break;
                    //Wenn Schleicher gefunden
                    case 2:
                        break;
                    //Wenn Abfangpunkte gefunden
                    case 3:
                        break;
                    default:
                        break;
                }

            return ret;
        }
        /// <summary>
        /// Item Typ eines Items
        /// </summary>
        /// <param name="index"></param>
        /// <returns>Item Typ als int</returns>
        public int getItemTypeAt(int index)
        {
            // An index outside the list throws ArgumentOutOfRangeException.
            return itemPoints[index].item;
        }

        /// <summary>
        /// Punkt eines Items
        /// </summary>
        /// <param name="index"></param>
        /// <returns>Point: Punkt an dem ein index angetroffen wurde</returns>
        public Point getPointAt(int index)
        {
            return itemPoints[index].point;
        }

        /// <summary>
        /// Liste clearen
        /// </summary>
        public void clearItemPoints()
        {
            itemPoints.Clear();
        }
    }
}
