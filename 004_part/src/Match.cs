/*
 * Represents one match as an Image that adds itself to the given canvas when it is built and keeps
 * X and Y in step with Canvas.Left and Canvas.Top. Chose lifts a selected match 10 pixels, and
 * MoveBy animates the match away through a render transform without changing X or Y.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using System.Media;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Игра_Баше {
    class Match : Image {
        private int x;
        private int y;
        private Canvas canvas;
        private bool chose = false;
        public bool Live { get; set; } = true;
        public Match(Canvas canvas, int x, int y) {
            this.canvas = canvas;
            X = x;
            Y = y;
            this.canvas.Children.Add(this);
        }
        public int X {
            get { return this.x; }
            set { this.x = value; Canvas.SetLeft(this, x); }
        }
        public int Y {
            get { return y; }
            set { this.y = value; Canvas.SetTop(this, y); }
        }
        /// <summary>
        /// Each assignment shifts Y by 10 regardless of the old value, so callers set it only to
        /// the opposite value to keep lift and drop paired.
        /// </summary>
        public bool Chose {
            get { return chose; }
            set {
                if (value) Y -= 10; else Y += 10;
                chose = value;
            }
        }

        /// <summary>
        /// A fresh transform starting at zero is animated to (dx, dy) over half a second and then
        /// holds that offset.
        /// </summary>
        public void MoveBy(double dx, double dy) {
            var translateTransform1 = new TranslateTransform();
            this.RenderTransform = translateTransform1;
            var animation1 = new DoubleAnimation(dx, TimeSpan.FromSeconds(0.5));
            translateTransform1.BeginAnimation(TranslateTransform.XProperty, animation1);
            var animation2 = new DoubleAnimation(dy, TimeSpan.FromSeconds(0.5));
            translateTransform1.BeginAnimation(TranslateTransform.YProperty, animation2);
        }

    }
}
