/*
 * Runs a grid game in which the player pops bubbles by clicking them. On load, the window turns
 * bitmap resources into image sources, builds a 10 by 8 grid of bubble images on the canvas, and
 * adds a hidden, centered congratulation image. Each click on an unpopped bubble plays a sound,
 * swaps its picture and raises the popped count. When the count reaches the cell total, further
 * clicks are blocked and the congratulation image is shown. The new-game button resets the
 * existing cells rather than creating new ones.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Media;

namespace Пузыри
{
    internal class Kartinka : Image
    {
        private int x;
        private int y;
        public bool lopnut;
        private Canvas canvas;

        /// <summary>
        /// Adds itself to the canvas at the given pixel position, so building one also puts it on
        /// screen, starting unpopped.
        /// </summary>
        public Kartinka(Canvas canvas, Image image, int x, int y)
        {
            this.canvas = canvas;
            this.Source = image.Source;
            this.x = x;
            this.y = y;
            Canvas.SetTop(this, y);
            Canvas.SetLeft(this, x);
            this.canvas.Children.Add(this);
            lopnut = false;
        }
    }

    public partial class MainWindow : Window
    {
        private const int FIELD_WIDTH = 10;
        private const int FIELD_HEIGHT = 8;
        private const int B_WIDTH = 42;
        private const int B_HEIGHT = 42;
        /// <summary>
        /// Indexed as [column, row], matching the i and j loops in CreateField and
        /// ButtonNewGame_Click.
        /// </summary>
        private Kartinka[,] field = new Kartinka[FIELD_WIDTH, FIELD_HEIGHT];
        private Image imgB0, imgB1, imgPozdr;
        private System.IO.Stream pressed;
        private int lopnuli = 0;
        private bool gameOver = false;
        private SoundPlayer soundPlayer = new SoundPlayer();

        public MainWindow()
        {
            InitializeComponent();
        }

        private void MainWindow1_Loaded(object sender, RoutedEventArgs e)
        {
            imgB0 = new Image();
            imgB1 = new Image();

            imgB0.Source = Properties.Resources.b0.ToBitmapSource();
            imgB1.Source = Properties.Resources.b1.ToBitmapSource();

            pressed = Properties.Resources.pressed;

            soundPlayer.Stream = pressed;

            CreateField();

            imgPozdr = new Image();
            imgPozdr.Visibility = Visibility.Hidden;
            imgPozdr.Source = Properties.Resources.pozdr.ToBitmapSource();

            // It is added after CreateField, so it comes later among the canvas children and is
            // drawn above the bubbles.
            canvas.Children.Add(imgPozdr);

            double imgWidth = imgPozdr.Source.Width;
            double imgHeight = imgPozdr.Source.Height;
            // Centers by halving the leftover space: for example, a 420-wide canvas and a 200-wide
            // image give a left edge of 110.
            Canvas.SetTop(imgPozdr, (canvas.Height - imgHeight) / 2);
            Canvas.SetLeft(imgPozdr, (canvas.Width - imgWidth) / 2);
        }

        private void CreateField()
        {
            for (int j = 0; j < FIELD_HEIGHT; j++)
            {
                for (int i = 0; i < FIELD_WIDTH; i++)
                {
                    // Cells are placed edge to edge, so i = 3 and j = 2 give x = 126 and y = 84.
                    int x = i * B_WIDTH;
                    int y = j * B_HEIGHT;
                    field[i, j] = new Kartinka(canvas, imgB1, x, y);
                    field[i, j].Cursor = Cursors.Hand;
                    field[i, j].MouseLeftButtonDown += Kartinka_Click;
                }
            }
        }

        private void Kartinka_Click(object sender, MouseButtonEventArgs e)
        {
            // Once every bubble is popped, clicks do nothing until ButtonNewGame_Click clears
            // gameOver.
            if (gameOver) return;

            Kartinka k = (Kartinka)sender;

            // Clicks on bubbles that are already popped are ignored, so each cell adds to lopnuli
            // at most once.
            if (!k.lopnut)
            {
                soundPlayer.Play();
                k.lopnut = true;
                k.Cursor = Cursors.Arrow;
                k.Source = imgB0.Source;
                lopnuli++;
                PrintInfo();

                // With 10 by 8 cells, the game ends on the 80th pop.
                if (lopnuli == FIELD_WIDTH * FIELD_HEIGHT)
                {
                    gameOver = true;
                    imgPozdr.Visibility = Visibility.Visible;
                }
            }
        }

        private void PrintInfo()
        {
            LabelLopnuli.Content = "Лопнули: " + lopnuli;
        }

        private void ButtonNewGame_Click(object sender, RoutedEventArgs e)
        {
            soundPlayer.Play();
            lopnuli = 0;
            PrintInfo();

            // Each cell gets the unpopped image, flag and hand cursor back, so Kartinka_Click
            // counts them again from zero.
            for (int j = 0; j < FIELD_HEIGHT; j++)
            {
                for (int i = 0; i < FIELD_WIDTH; i++)
                {
                    field[i, j].Source = imgB1.Source;
                    field[i, j].lopnut = false;
                    field[i, j].Cursor = Cursors.Hand;
                }
            }

            gameOver = false;
            imgPozdr.Visibility = Visibility.Hidden;
        }
    }
}
