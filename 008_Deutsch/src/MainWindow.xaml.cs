/*
 * On load, two sprite sheets are cut into a 4 by 4 grid of tiles. Each tile is placed on the
 * canvas as a Slovo and gets one sound from zvuki in row-major order. A click puts a tile in state
 * 1, which shows its second image and plays its sound, and RemoveSelection returns it to 0 after
 * 1.5 seconds.
 */
using Deutsch.Properties;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace Deutsch
{
    public partial class MainWindow : Window, IComponentConnector
    {
        /// <summary>
        /// zvuki needs at least COLS * ROWS entries, since Window_Loaded takes one per tile.
        /// </summary>
        public const int COLS = 4;
        public const int ROWS = 4;

        /// <summary>
        /// Tile size in the sheets; tiles there are spaced one pixel apart, hence the +1 below.
        /// </summary>
        public const int SPRITE_WIDTH = 119, SPRITE_HEIGHT = 89;

        /// <summary>
        /// Gap between tiles on the canvas, and also the margin from its top-left edge.
        /// </summary>
        public const int OFFSET = 8;

        // Tabelle der Audioressourcen
        private System.IO.Stream[] zvuki = new System.IO.Stream[]
        {
            Deutsch.Properties.Resources.Abend,     Deutsch.Properties.Resources.Auge,      Deutsch.Properties.Resources.Apfel,     Deutsch.Properties.Resources.Arzt,
            Deutsch.Properties.Resources.Aprikose,  Deutsch.Properties.Resources.Ananas,    Deutsch.Properties.Resources.Auto,      Deutsch.Properties.Resources.Bach,
            Deutsch.Properties.Resources.Baby,      Deutsch.Properties.Resources.Ampel,     Deutsch.Properties.Resources.Anzug,     Deutsch.Properties.Resources.Adresse,
            Deutsch.Properties.Resources.Autobahn,  Deutsch.Properties.Resources.Bahnhof,   Deutsch.Properties.Resources.Baecker,   Deutsch.Properties.Resources.baden
        };

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Bitmaps in Slova-Image umwandeln
            var bsV = Deutsch.Properties.Resources.slova.ToBitmapSource();
            var bsS = Deutsch.Properties.Resources.slova2.ToBitmapSource();

            // Obdelniki für das Verschneiden (cropping)
            // Startepunkktkoordinaten
            int xR, yR;
            int index = 0;

            // Slova-Objekte im Canvas hinzufügen
            for (int rows = 0; rows < ROWS; rows++)
            {
                for (int cols = 0; cols < COLS; cols++)
                {
                    // Source position in the sheet: column 2, row 1 gives x 240, y 90.
                    xR = (SPRITE_WIDTH + 1) * cols;
                    yR = (SPRITE_HEIGHT + 1) * rows;
                    var bitmapCrVordergrund = new CroppedBitmap(bsV, new Int32Rect(xR, yR, SPRITE_WIDTH, SPRITE_HEIGHT));
                    var bitmapCrRuckseite =   new CroppedBitmap(bsS, new Int32Rect(xR, yR, SPRITE_WIDTH, SPRITE_HEIGHT));
                    // Canvas position: column 2, row 1 gives x 262, y 105. The Slovo adds itself
                    // to the canvas.
                    var slovo = new Slovo(canvas, (SPRITE_WIDTH + OFFSET) * cols + OFFSET, (SPRITE_HEIGHT + OFFSET) * rows + OFFSET, bitmapCrVordergrund, bitmapCrRuckseite) { Zvuk = zvuki[index++], Cursor = Cursors.Hand };
                    slovo.MouseLeftButtonDown += Slovo_Click;
                }
            }
        }

        // Vorderseite freigeben
        private void Slovo_Click(object sender, MouseButtonEventArgs e)
        {
            var slovo = (Slovo)sender;
            // Ignoring clicks in state 1 stops the sound from restarting and a second reset timer
            // from starting.
            if (slovo.State == 1) return;
            slovo.State = 1;
            RemoveSelection(slovo, 1500);
        }

        // RemoveSelection asynchron
        public async void RemoveSelection(Slovo slovo,  int ms) {
            // The await resumes on the UI thread, where setting State may change Source.
            await System.Threading.Tasks.Task.Delay(ms);
            slovo.State = 0;
        }
    }
}
