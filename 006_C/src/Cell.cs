using System.Windows.Media.Animation;
using System.Windows;
using System.Windows.Controls;

namespace Охота_на_Cкалоедов
{
    /// <summary>
    /// Base image for every field square; the image tracks whether the square is rock or open
    /// passage.
    /// </summary>
    class Cell : Kartinka
    {
        public Cell(Canvas canvas, int col, int row) : base(canvas, col, row)
        {
            // A new square starts as open passage.
            Item = MainWindow.HOD;
            // Nothing stands here yet.
            Who = MainWindow.EMPTY;
        }

        /// <summary>
        /// Occupant code: EMPTY, OHOTNIK or SKALOED. The game logic reads this value, not
        /// the sprites on the canvas.
        /// </summary>
        public int Who { get; set; }
    }
}
