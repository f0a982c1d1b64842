/*
 * An Image that copies another image's picture, places itself at the given pixel position on a
 * canvas, adds itself to that canvas, and carries a public lopnut flag starting false.
 */
using System.Windows.Controls;

namespace Блиц_Клик
{
    class Kartinka : Image
    {
        private int x;
        private int y;
        public bool lopnut;
        private Canvas canvas;

        public Kartinka(Canvas canvas, Image image, int x, int y)
        {
            this.canvas = canvas;
            Source = image.Source;
            this.x = x;
            this.y = y;
            Canvas.SetTop(this, y);
            Canvas.SetLeft(this, x);
            this.canvas.Children.Add(this);
            lopnut = false;
        }
    }
}
