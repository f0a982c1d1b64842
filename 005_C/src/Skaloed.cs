/*
 * The creature's picture, whose steps start after a delay so that they play after the hunter's.
 */
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System;
using System.Windows;

namespace Охота_на_Cкалоедов
{
    class Skaloed : Kartinka
    {
        public Skaloed(Canvas canvas, int col = 0, int row = 0)
            : base(canvas, col, row)
        {
            Item = MainWindow.SKALOED;
        }

        /// <summary>
        /// Each step waits 0.4 s, past the end of the hunter's 0.2 s slide, then moves 62 pixels
        /// per cell over 0.2 s. Unlike Ohotnik, both axes can animate, and they share one animation
        /// object. The grid fields change at once, so the game logic sees the new cell before the
        /// picture arrives.
        /// </summary>
        public void Animation(int dcol, int drow)
        {
            DoubleAnimation da = new DoubleAnimation();
            da.Duration = new Duration(TimeSpan.FromSeconds(0.2));
            da.BeginTime = TimeSpan.FromSeconds(0.4);
            if (dcol != 0)
            {
                da.By = MainWindow.CELL_WIDTH * dcol;
                this.BeginAnimation(Canvas.LeftProperty, da);
            }
            if (drow != 0)
            {
                da.By = MainWindow.CELL_HEIGHT * drow;
                this.BeginAnimation(Canvas.TopProperty, da);
            }
            col += dcol;
            row += drow;
        }

        /// <summary>
        /// Jumps the creature from col1/row1 to col2/row2 with zero duration after the same 0.4 s
        /// delay; a change of column animates Left, else Top.
        /// </summary>
        public void AnimationTo(int col1, int col2, int row1, int row2)
        {
            DoubleAnimation da = new DoubleAnimation();
            da.Duration = new Duration(TimeSpan.FromSeconds(0));
            da.BeginTime = TimeSpan.FromSeconds(0.4);
            if (col1 != col2)
            {
                da.From = MainWindow.CELL_WIDTH * col1;
                da.To = MainWindow.CELL_WIDTH * col2;
                this.BeginAnimation(Canvas.LeftProperty, da);
            }
            else
            {
                da.From = MainWindow.CELL_HEIGHT * row1;
                da.To = MainWindow.CELL_HEIGHT * row2;
                this.BeginAnimation(Canvas.TopProperty, da);
            }
            // Sets the grid fields to the target directly, without going through the Col and Row
            // setters.
            col = col2;
            row = row2;
        }

    }
}
