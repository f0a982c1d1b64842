/*
 * A click game that lays out a 10 by 8 grid of tiles on a canvas; each first click on a tile swaps
 * its picture, plays a sound and counts it. The first click of a round starts a stopwatch and a
 * display timer that refreshes the time label. When every tile is counted, both stop, the final
 * time is compared to the best time, and one of two centered images is shown. The new-game button
 * resets the tiles, counters and clock for another round. The Loaded handler must run before any
 * click, since it builds the tiles, pictures and sound that the handlers use.
 */
using Блиц_Клик.Properties;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Блиц_Клик
{
    public static class GDIEX
    {
        /// <summary>
        /// Saves the bitmap as PNG into memory and decodes it back; OnLoad reads all pixels during
        /// Create, so the stream can be disposed when the using block ends, and Freeze makes the
        /// result immutable.
        /// </summary>
        public static BitmapSource ToBitmapSource(this System.Drawing.Bitmap bitmap)
        {
            MemoryStream memoryStream = new MemoryStream();
            using (memoryStream)
            {
                bitmap.Save(memoryStream, System.Drawing.Imaging.ImageFormat.Png);
                memoryStream.Position = 0;

                var image = BitmapFrame.Create(memoryStream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                image.Freeze();

                return image;
            }
        }
    }
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// 10 columns by 8 rows gives 80 tiles; a round ends when lopnuli reaches 80.
        /// </summary>
        private const int FIELD_WIDTH = 10;
        private const int FIELD_HEIGHT = 8;

        /// <summary>
        /// Tile (i, j) sits at pixel (i*42, j*42), so the grid spans 420 by 336 pixels.
        /// </summary>
        private const int B_WIDTH = 42;
        private const int B_HEIGHT = 42;

        private Image imgB0;
        private Image imgB1;

        private Image imgPozdr;
        private Image imgPozdrRec;

        /// <summary>
        /// Tiles counted in the current round; 0 means the clock has not started yet.
        /// </summary>
        private int lopnuli = 0;

        private bool gameOver = false;

        private Stream pressed;
        private System.Media.SoundPlayer soundPlayer = new System.Media.SoundPlayer();

        private Kartinka[,] field = new Kartinka[FIELD_WIDTH, FIELD_HEIGHT];

        private System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
        private System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer();
        private long time = 0;
        /// <summary>
        /// 1000000 ms means no record yet; PrintInfo shows the record only below this value.
        /// </summary>
        private long recordTime = 1000000;
        private bool flgRecord = false;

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
            canvas.Children.Add(imgPozdr);

            double width = imgPozdr.Source.Width;
            double height = imgPozdr.Source.Height;

            // Centers the image on the canvas, e.g. canvas width 420 and image width 200 gives
            // left (420 - 200) / 2 = 110.
            Canvas.SetTop(imgPozdr, (canvas.Height - height) / 2);
            Canvas.SetLeft(imgPozdr, (canvas.Width - width) / 2);

            imgPozdrRec = new Image();
            imgPozdrRec.Visibility = Visibility.Hidden;
            imgPozdrRec.Source = Properties.Resources.pozdrRec.ToBitmapSource();
            canvas.Children.Add(imgPozdrRec);

            width = imgPozdrRec.Source.Width;
            height = imgPozdrRec.Source.Height;

            Canvas.SetTop(imgPozdrRec, (canvas.Height - height) / 2);
            Canvas.SetLeft(imgPozdrRec, (canvas.Width - width) / 2);

            timer.Tick += timer_Tick;
            // 16667 ticks of 100 ns each is about 1.67 ms between refreshes.
            timer.Interval = TimeSpan.FromTicks(16667);
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            time = sw.ElapsedMilliseconds;

            System.Windows.Media.Color c = Colors.Blue;
            // The label turns red once the running time passes the best time; with no record yet
            // it stays blue.
            if (time > recordTime)
                c = Colors.Red;
            LabelTime.Foreground = new SolidColorBrush(c);

            // Example: 12345 ms gives sec 12 and msec 345, shown as "12.345"; 12005 gives "12.005"
            // through D3 padding; 12000 gives just "12".
            long sec = time / 1000;
            long msec = time - sec * 1000;

            string s = $"{sec}";
            if (msec != 0) s += $".{msec:D3}";

            LabelTime.Content = "Время: " + s;
        }

        private void CreateField()
        {
            // Runs once from Loaded; later rounds reuse these tiles rather than rebuilding them.
            for (int j = 0; j < FIELD_HEIGHT; j++)
            {
                for (int i = 0; i < FIELD_WIDTH; i++)
                {
                    int x = i * B_WIDTH;
                    int y = j * B_HEIGHT;
                    field[i, j] = new Kartinka(canvas, imgB1, x, y);
                    field[i, j].Cursor = System.Windows.Input.Cursors.Hand;
                    field[i, j].MouseLeftButtonDown += Kartinka_Click;
                }
            }
        }

        private void Kartinka_Click(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // After the last tile, clicks do nothing until a new game resets gameOver.
            if (gameOver) return;

            Kartinka k = (Kartinka)sender;

            // Already-popped tiles are skipped, so each tile counts once per round.
            if (!k.lopnut)
            {
                // The stopwatch is at zero here, either never started or reset by the new-game
                // handler.
                if (lopnuli == 0)
                {
                    timer.Start();
                    sw.Start();
                }
                soundPlayer.Play();
                k.lopnut = true;
                k.Cursor = System.Windows.Input.Cursors.Arrow;
                k.Source = imgB0.Source;
                lopnuli++;

                if (lopnuli == FIELD_WIDTH * FIELD_HEIGHT)
                {
                    gameOver = true;
                    timer.Stop();
                    sw.Stop();

                    // One last tick takes the stopped stopwatch's final time, so the label and the
                    // record agree; a finish equal to the record is not a new record.
                    timer_Tick(timer, EventArgs.Empty);
                    // flgRecord must be computed before recordTime is overwritten, or the time
                    // would be compared with itself.
                    flgRecord = time < recordTime;
                    recordTime = time < recordTime ? time : recordTime;

                    if (flgRecord)
                        imgPozdrRec.Visibility = Visibility.Visible;
                    else
                        imgPozdr.Visibility = Visibility.Visible;
                }

                // Runs on the final click too, so the counters, bar and record label show the
                // finished round.
                PrintInfo();
            }
        }

        private void PrintInfo()
        {
            LabelLopnuli.Content = $"Лопнули: {lopnuli}";
            LabelOstalos.Content = $"Осталось: {FIELD_WIDTH * FIELD_HEIGHT - lopnuli}";
            // The record appears only after a round has finished, and the label stays visible from
            // then on.
            if (recordTime  < 1000000)
            {
                long sec = recordTime / 1000;
                long msec = recordTime - sec * 1000;

                string s = $"{sec}";
                if (msec != 0) s += $".{msec:D3}";

                LabelRecord.Visibility = Visibility.Visible;
                LabelRecord.Content = $"Рекорд: {s}";
            }
            // Example: 40 of 80 tiles gives 50 percent.
            PBLopnuli.Value = 100.0 * lopnuli / (FIELD_WIDTH * FIELD_HEIGHT);
        }

        private void ButtonNewGame_Click(object sender, RoutedEventArgs e)
        {
            soundPlayer.Play();
            lopnuli = 0;

            // With lopnuli at 0 this shows 0 popped and 80 remaining.
            PrintInfo();

            for (int j = 0; j < FIELD_HEIGHT; j++)
            {
                for (int i = 0; i < FIELD_WIDTH; i++)
                {
                    field[i, j].Source = imgB1.Source;
                    field[i, j].lopnut = false;
                    field[i, j].Cursor = System.Windows.Input.Cursors.Hand;
                }
            }

            time = 0;
            LabelTime.Content = "Время: 0";
            // Reset stops the stopwatch and zeroes it, so the next first click times from zero.
            sw.Reset();
            gameOver = false;
            imgPozdr.Visibility = Visibility.Hidden;
            imgPozdrRec.Visibility = Visibility.Hidden;
        }
    }
}
