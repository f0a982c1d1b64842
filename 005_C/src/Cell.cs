using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Охота_на_Cкалоедов
{
    /// <summary>
    /// Board cell; every cell starts as HOD, so a new cell is passable.
    /// </summary>
    class Cell : Kartinka
    {
        public Cell(Canvas canvas, int col, int row)
            : base(canvas, col, row)
        {
            Item = MainWindow.HOD;
        }

    }

}
