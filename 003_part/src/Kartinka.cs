using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media;


namespace Закраска
{
    /// <summary>
    /// One board tile: an image with its colour index, a grey rectangle placed under it at the same
    /// spot, and a wave number used by the flood counting.
    /// </summary>
    class Kartinka : Image
    {
        public int color; //цвет картинки
        int x, y; //координаты картинки
        public bool playerCell;
        Canvas canvas; //внешний объект канвы
        public Rectangle rect;
        /// <summary>
        /// 0 means not yet reached in the current flood pass; otherwise the wave in which the cell
        /// was reached, 1 being the start cell.
        /// </summary>
        public int n = 0;  //подсчет клеток

        public Kartinka(Canvas canvas, int color, int x, int y)
        {
            this.canvas = canvas; //запоминаем в своем свойстве, для вычисления позиции клетки
            this.color = color;              
            this.x = x;
            this.y = y;           

            rect = new Rectangle();
            rect.Width = rect.Height = 60;
            rect.Fill = new SolidColorBrush(Color.FromRgb(211, 211, 211));
            rect.Visibility = Visibility.Hidden;
            Canvas.SetTop(rect, y);
            Canvas.SetLeft(rect, x);
            // The rectangle is added before the image, so it is drawn beneath it.
            this.canvas.Children.Add(rect);

            Canvas.SetTop(this, y);
            Canvas.SetLeft(this, x);
            this.canvas.Children.Add(this); //Добавление картинки на страницу

            playerCell = false; //изначально ни одна из клеток не захвачена
        }
    }
}
