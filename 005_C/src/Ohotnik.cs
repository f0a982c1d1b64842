/*
 * The hunter's picture, which slides one cell per step on the canvas.
 */
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System;
using System.Windows;

namespace Охота_на_Cкалоедов
{
    class Ohotnik : Kartinka
    {
        public Ohotnik(Canvas canvas, int col = 0, int row = 0)
            : base(canvas, col, row)
        {
            Item = MainWindow.OHOTNIK;
        }

        /// <summary>
        /// Slides one cell in 0.2 s with a By animation on Canvas.Left when dcol is nonzero, else
        /// on Top, then updates the grid fields directly. Example: dcol = 1 adds 62 pixels to Left.
        /// </summary>
        public void Animation(int dcol, int drow)
        {
            DoubleAnimation da = new DoubleAnimation();
            da.Duration = new Duration(TimeSpan.FromSeconds(0.2));
            if (dcol != 0)
            {
                da.By = MainWindow.CELL_WIDTH * dcol;
                this.BeginAnimation(Canvas.LeftProperty, da);
            }
            else
            {
                da.By = MainWindow.CELL_HEIGHT * drow;
                this.BeginAnimation(Canvas.TopProperty, da);
            }
            col += dcol;
            row += drow;
        }
    }
}
