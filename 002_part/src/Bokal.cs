/*
 * An image of one glass on a canvas: X and Y move it there, Chose lifts it 10 pixels, and RotateBy
 * animates a half-second turn while Angle keeps the running total.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Бокалы
{
    class Bokal : Image

    {
        int x, y;
        public bool Up { get; set; } = true;
        public double Angle { get; set; } = 0;
        Canvas canvas;
        bool chose = false;
        public Bokal(Canvas canvas, int x, int y)
        {
            this.canvas = canvas;
            X = x; Y = y;
            this.canvas.Children.Add(this);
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
        public bool Chose
        {
            get { return chose; }
            set
            {
                // The 10-pixel shift happens on every assignment, not only on a change, so callers
                // set Chose only to the opposite of its current value.
                if (value) Y -= 10; else Y += 10;
                chose = value;
            }
        }
        public void RotateBy(double da)
        {
            int centerX = 30, centerY = 50; // центр поворота
            RotateTransform rotateTransform = new RotateTransform
            {
                Angle = Angle,
                CenterX = centerX,
                CenterY = centerY
            };
            this.RenderTransform = rotateTransform;
            // A fresh transform starts at the stored Angle and animates to Angle + da, while Angle
            // is updated at once; two 180 turns therefore go 0 to 180, then 180 to 360.
            var an = new DoubleAnimation(da + Angle, TimeSpan.FromSeconds(0.5));
            rotateTransform.BeginAnimation(RotateTransform.AngleProperty, an);
            Angle += da;
        }
    }
}
