/*
 * Rock-eater sprite that either slides to a neighbour cell after a fixed start delay or jumps to a
 * given cell. Both methods update the cell fields at once, before the picture has moved.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows;

namespace Охота_на_Cкалоедов
{
    class Skaloed : Kartinka
    {
        /// <summary>
        /// Start delay in milliseconds for every slide; MainWindow passes 250.
        /// </summary>
        int delay = 0;
        public Skaloed(Canvas canvas, int col, int row, int delay) : base(canvas, col, row)
        {
            Item = MainWindow.SKALOED;
            this.delay = delay;
        }

        public void Animation(int dcol, int drow)
        {
            DoubleAnimation animm = new DoubleAnimation();
            animm.Duration = new Duration(TimeSpan.FromSeconds(0.2));
            // With delay 250 and dcol = 1, the sprite waits 250 ms and then moves 62 pixels right,
            // finishing 450 ms after the call.
            animm.BeginTime = TimeSpan.FromMilliseconds(delay);

            if (dcol != 0)
            {
                animm.By = MainWindow.CELL_WIDTH * dcol;
                this.BeginAnimation(Canvas.LeftProperty, animm);
            }
            // Unlike the hunter, both axes may animate here, and they share one animation object.
            if (drow != 0)
            {
                animm.By = MainWindow.CELL_HEIGHT * drow;
                this.BeginAnimation(Canvas.TopProperty, animm);
            }
            col += dcol;
            row += drow;
        }
        // мгновенное перемещение в заданную ячейку с задержкой
        public void AnimationTo(int col1, int col2, int row1, int row2)
        {
            DoubleAnimation animm = new DoubleAnimation();
            animm.Duration = new Duration(TimeSpan.FromSeconds(0));
            // Zero duration makes a jump from From to To, shown 0.4 s after the call. The
            // arguments are old then new column, then old then new row.
            animm.BeginTime = TimeSpan.FromSeconds(0.4);
            if (col1 != col2)
            {
                animm.From = MainWindow.CELL_WIDTH * col1;
                animm.To = MainWindow.CELL_WIDTH * col2;
                this.BeginAnimation(Canvas.LeftProperty, animm);
            }
            else
            {
                animm.From = MainWindow.CELL_HEIGHT * row1;
                animm.To = MainWindow.CELL_HEIGHT * row2;
                this.BeginAnimation(Canvas.TopProperty, animm);
            }
            // Both cell fields take the new values even when only the other axis was animated.
            col = col2;
            row = row2;
        }
    }
}
