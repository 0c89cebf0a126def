using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Worms
{
    /// <summary>
    /// Keeps the worm as a list of grid points. Index 0 is the tail and the last entry is the head.
    /// Positions and moves use steps of 10 pixels.
    /// </summary>
    class Worm
    {
        public List<Point> wormPoints; //Speichert alle Punkte des Wurms
        private int defaultMove; //Speichert alle 25ms Move Distance
        private int defaultSize;
        private int imageX, imageY;
        private Random rnd;
        /// <summary>
        /// Konstruktor: Wurm erzeugen. 
        /// Wenn keine Standardwerte übergeben wurden, Defaults verwenden!
        /// </summary>
        /// <param name="size"></param>
        /// <param name="move"></param>
        public Worm(int size, int move, int X, int Y)
        {
            wormPoints = new List<Point>();
            defaultMove = move;
            defaultSize = size;
            imageX = X;
            imageY = Y;
            rnd = new Random();
        }

        /// <summary>
        /// Wurmsize abfragen
        /// </summary>
        /// <returns></returns>
        public int getWormSize()
        {
            return defaultSize;
        }

        /// <summary>
        /// Erzeugt den Kopf des Wurms
        /// </summary>
        /// <returns>Anzahl Punkte</returns>
        public int addHead()
        {
            // These are cell counts with a margin of five cells. Next excludes its upper bound, so
            // for imageX = 400, length = 35 and X lies between 50 and 340, always a multiple of
            // 10. Next throws if length or height falls below 5.
            int length = (imageX / 10) - 5;
            int height = (imageY / 10) - 5;

            int X = rnd.Next(5, length) * 10;
            int Y = rnd.Next(5, height) * 10;

            Point head = new Point(X, Y);

            wormPoints.Add(head);

            return wormPoints.Count;
        }

        /// <summary>
        /// Erzeugt den nächsten Wurmpunkt an angegebenem Point
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public int addNext(Point point)
        {
            //Point dem Wurm hinzufügen
            wormPoints.Add(point);
            return wormPoints.Count;
        }

        /// <summary>
        /// Erzeugt den nächsten Wurmpunkt an angegebenem X, Y
        /// </summary>
        /// <param name="X"></param>
        /// <param name="Y"></param>
        /// <returns></returns>
        public int addNext(int X, int Y)
        {
            //Point erstellen
            Point point = new Point(X, Y);
            //Punkt dem Wurm hinzufügen
            wormPoints.Add(point);
            return wormPoints.Count;
        }

        /// <summary>
        /// Bewegt den Wurm in angegebene Richtung. moveDir 1 nach oben 2 nach rechts 3 nach unten 4 nach links
        /// Removetail falls schleicher da ist bitte auf false setzen um wurm einen zusätzlichen punkt zu geben
        /// </summary>
        /// <param name="moveDir"></param>
        /// <param name="removeTail"></param>
        public void Move(int moveDir, bool removeTail)
        {
            //Kopf des Wurms holen
            Point head = getHead();
            //Nach Bewegungsrichtung den Nächsten Punkt erstellen
            switch (moveDir)
            {
                // Codes 1 to 4 mean up, right, down and left. WormsDraw uses the same codes to
                // rotate the head image.
                case 1:
                    addNext(head.X, head.Y - 10);
                    break;
                case 2:
                    addNext(head.X + 10, head.Y);
                    break;
                case 3:
                    addNext(head.X, head.Y + 10);
                    break;
                case 4:
                    addNext(head.X - 10, head.Y);
                    break;
                default:
                    break;
            }

            // Dropping index 0 keeps the length unchanged. With removeTail false the worm grows by
            // one point.
            if (removeTail)
            {
                //Schwanzpunkt löschen
                wormPoints.RemoveAt(0);
            }
        }

        /// <summary>
        /// Funktion: Wenn an X- und Y-Koordinaten des letzten Points eine Kollision vorliegt, wird true.
        /// </summary>
        /// <param name="xMax"></param>
        /// <param name="yMax"></param>
        /// <returns></returns>
        public bool checkCollision(int xMax, int yMax)
        {
            //Funktionsvariablen
            bool Collision = true;
            // The bounds are exclusive. With xMax = 400, X must lie between 10 and 380. A head
            // outside them counts as a collision without checking the body.
            Point lastPoint = getHead();

            //if: Wenn Point größer 0, kleiner yMax-10 und größer 0 und kleiner xMax-10
            if (lastPoint.Y > 0 && lastPoint.Y < yMax - 10 && lastPoint.X > 0 && lastPoint.X < xMax - 10)
                //Dann kein Randschaden, also check nach kollision mit sich selbst
                Collision = checkWormCollision();

            return Collision;
        }

        /// <summary>
        /// Funktion: Gibt true zurück wenn der letze Wurmpunkt zentriert auf einem anderen Wurmpunkt ist
        /// </summary>
        /// <returns></returns>
        private bool checkWormCollision()
        {
            //Funktionsvariablen
            bool Collision = false;
            // Point compares by value, so equal coordinates count as a hit. A worm with only its
            // head has no earlier points and returns false.
            Point lastPoint = getHead();

            //For durchlauf mit dem Index auf dem "vorletzen" letztem Punkt (wormPoints.Count-2) zum Zero-Index [...,7,8,(v)7,(l)8]
            for (int i = wormPoints.Count - 2; i >= 0; i--) //fängt bei wormPoints.Count-2 an, da der letzte Punkt der Kopf ist
                //Abfangen wenn der letzte Point eine Koordinate mit einem Punkt des Wurms hat
                if (lastPoint == wormPoints[i])
                    Collision = true;

            return Collision;
        }

        /// <summary>
        /// Funktion: Gibt den letzen Wurmpunkt zurück
        /// </summary>
        /// <returns>Letzte Wurmkoordinate</returns>
        public Point getHead()
        {
            // This throws on an empty list, so a head must be added first.
            return this.wormPoints[this.wormPoints.Count-1];
        }

        /// <summary>
        /// Liste cleaern
        /// </summary>
        public void clearWormPoints()
        {
            this.wormPoints.Clear();
        }
    }
}
