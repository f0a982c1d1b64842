/*
 * Hunter sprite that shows the hunter picture and slides one cell in 0.2 s, updating its cell
 * fields at once.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Охота_на_Cкалоедов
{
    class Ohotnik : Kartinka
    {
        public Ohotnik(Canvas canvas, int col = 0, int row = 0) : base(canvas, col, row)
        {
            Item = MainWindow.OHOTNIK;
        }

        // анимация перемещения на соседнюю ячейку
        public void Animation(int dcol, int drow)
        {
            DoubleAnimation animm = new DoubleAnimation();
            animm.Duration = new Duration(TimeSpan.FromSeconds(0.2));

            // Only one axis moves: a nonzero dcol wins, and drow is then ignored.
            if (dcol != 0)
            {
                // For dcol = -1 the sprite slides one cell left over 0.2 s.
                animm.By = MainWindow.CELL_WIDTH * dcol;
                this.BeginAnimation(Canvas.LeftProperty, animm);
            }
            else
            {
                animm.By = MainWindow.CELL_HEIGHT * drow;
                this.BeginAnimation(Canvas.TopProperty, animm);
            }
            // The fields are set directly, so X and Y keep the start pixels while the animation
            // holds the sprite at its new place.
            col += dcol;
            row += drow;
        }
    }
}
