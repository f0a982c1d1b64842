/*
 * Base for the board pictures: an Image on a Canvas whose grid position, pixel position and
 * picture are kept in step by property setters. Setting Col or Row recomputes X or Y from the cell
 * size, and those setters place the control on the canvas. Setting Item swaps in the matching
 * shared picture.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Охота_на_Cкалоедов
{
    abstract class Kartinka : Image
    {
        protected int x;
        protected int y;
        /// <summary>
        /// Subclasses may write col and row directly, which changes the grid position without
        /// touching X, Y or the placement on the canvas.
        /// </summary>
        protected int col;
        protected int row;
        protected Canvas canvas;
        protected int item;

        /// <summary>
        /// The position is set through Col and Row before the control is added to the canvas, so
        /// creating an instance is enough to show it in place.
        /// </summary>
        public Kartinka(Canvas canvas, int col, int row)
        {
            this.canvas = canvas;
            Col = col;
            Row = row;
            this.canvas.Children.Add(this);
        }

        public int Col
        {
            get { return col; }
            set
            {
                col = value;
                // Example: col 3 gives X = 3 * 62 = 186 pixels.
                X = col * MainWindow.CELL_WIDTH;
            }
        }
        public int Row
        {
            get { return row; }
            set
            {
                row = value;
                Y = row * MainWindow.CELL_HEIGHT;
            }
        }
        public int X
        {
            get { return x; }
            set
            {
                x = value;
                Canvas.SetLeft(this, x);
            }
        }
        public int Y
        {
            get { return y; }
            set
            {
                y = value;
                Canvas.SetTop(this, y);
            }
        }
        public int Item
        {
            get { return item; }
            set
            {
                item = value;
                // Item indexes MainWindow.images, so it must be one of the piece codes 0 to 3, and
                // the images must be loaded before any instance is built.
                this.Source = MainWindow.images[value].Source;
            }
        }
        /// <summary>
        /// The second DoubleAnimation argument is the target value, so each translation runs from
        /// no offset on the fresh transform to the distance still left, over 10 seconds.
        /// </summary>
        public void MoveTo(double newX, double newY)
        {
            // The current canvas offsets; the translation targets are the distance from these to
            // the new point.
            double top = Canvas.GetTop(this);
            double left = Canvas.GetLeft(this);
            TranslateTransform move = new TranslateTransform();
            RenderTransform = move;
            DoubleAnimation aniY = new DoubleAnimation(
                0,
                newY - top,
                TimeSpan.FromSeconds(10));
            DoubleAnimation aniX = new DoubleAnimation(
                0,
                newX - left,
                TimeSpan.FromSeconds(10));
            move.BeginAnimation(TranslateTransform.XProperty, aniX);
            move.BeginAnimation(TranslateTransform.YProperty, aniY);
        }
    }
}
