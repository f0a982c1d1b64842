/*
 * An Image on a Canvas that shows one of two cropped bitmaps, chosen by State, and plays its sound
 * each time State becomes 1.
 */
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.IO;
using System.Media;

namespace Deutsch
{
    public class Slovo : Image
    {
        private int x, y;
        private Canvas canvas;
        private int state;
        private SoundPlayer sp = new SoundPlayer();
        private readonly CroppedBitmap[] cb = new CroppedBitmap[2];

        public Slovo(Canvas canvas, int x, int y, CroppedBitmap cb1, CroppedBitmap cb2)
        {
            this.canvas = canvas;
            X = x; Y = y;
            cb[0] = cb1; cb[1] = cb2;
            State = 0;
            // Position and first image are set before the element joins the canvas.
            this.canvas.Children.Add(this);
        }

        // Setter für Zvuk
        public Stream Zvuk
        {
            set { sp.Stream = value; }
        }

        public int X {
            get => x;
            set {
                x = value;
                // Keeps the field and the Canvas.Left attached value in sync.
                Canvas.SetLeft(this, x);
            }
        }

        public int Y {
            get => y;
            set {
                y = value;
                Canvas.SetTop(this, y);
            }
        }

        public int State {
            get => state;
            set {
                // The modulo keeps the index within cb; setting 2 shows cb[0] silently, while 3
                // shows cb[1] and plays.
                state = value % 2;
                Source = cb[state];
                if (state == 1) sp.Play();
            }
        }
    }
}
