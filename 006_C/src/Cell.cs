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
            // Index 1 is HOD, so a new square starts as open passage.
            Item = 1;
            // -1 matches MainWindow.EMPTY: nothing stands here yet.
            Who = -1;
        }

        /// <summary>
        /// Occupant code: EMPTY, OHOTNIK (2) or SKALOED (3). The game logic reads this value, not
        /// the sprites on the canvas.
        /// </summary>
        public int Who { get; set; }
    }
}
