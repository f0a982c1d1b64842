/*
 * Base class for every sprite on the game canvas. It keeps a cell position together with a pixel
 * position, and an image code chooses the picture. Setting Col or Row recomputes X or Y, which
 * moves the element on the canvas. The constructor adds the element to the canvas it is given.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls;

namespace Охота_на_Cкалоедов
{
    abstract class Kartinka : Image
    {
        /// <summary>
        /// x and y are pixels and col and row are cells. The setters keep them in step, but a
        /// subclass that writes col or row directly leaves x and y as they were.
        /// </summary>
        protected int x, y, col, row;
        protected Canvas canvas;
        protected int item;
        public Kartinka(Canvas canvas, int col, int row)
        {
            this.canvas = canvas;
            Col = col;
            Row = row;
            this.canvas.Children.Add(this); // для экземпляра текущего класса
        }

        public int Col

        {
            get { return col; }
            set
            {
                col = value;
                // For col = 3 the left edge is 3 * 62 = 186 pixels.
                X = col * MainWindow.CELL_WIDTH;

            }
        }
        public int Row
        {
            get
            {
                return row;
            }
            set
            {
                row = value;
                Y = row * MainWindow.CELL_HEIGHT;
            }

        }
        public int X
        {
            get
            {
                return x;
            }
            set
            {
                x = value;
                Canvas.SetLeft(this, x);
            }
        }
        public int Y
        {
            get
            {
                return y;
            }
            set
            {
                y = value;
                Canvas.SetTop(this, y);
            }
        }
        public int Item
        {
            get
            {
                return item;
            }
            set
            {
                item = value;
                // The value indexes MainWindow.images, so those pictures must be loaded before any
                // sprite is built. Codes run from SKALA 0 to SKALOED 3.
                Source = MainWindow.images[value].Source;
               
            }
        }
        public void MoveTo(double newX, double newY)
        {
        // The slide distance is measured from the current canvas position, and the transform runs
        // from 0 to that difference, so Canvas.Left, Canvas.Top, Col and Row stay unchanged.
        double oldY = Canvas.GetTop(this);
        double oldX = Canvas.GetLeft(this);
        // Кладем трансформацию в изображение
        TranslateTransform transform_on_image = new TranslateTransform();
        // A new transform replaces any earlier one, so an offset from a previous MoveTo is
        // dropped.
        this.RenderTransform = transform_on_image;
        // Задаем анимацию каждой оси
        DoubleAnimation animationY = new DoubleAnimation(0, newY - oldY, TimeSpan.FromSeconds(10));
        DoubleAnimation animationX = new DoubleAnimation(0, newX - oldX, TimeSpan.FromSeconds(10));
        // Накладываем анимацию на трансформацию
        transform_on_image.BeginAnimation(TranslateTransform.XProperty, animationX);
        transform_on_image.BeginAnimation(TranslateTransform.YProperty, animationY);
        }

    }
}
