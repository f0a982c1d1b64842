/*
 * Runs a puzzle where a random row of upright glasses must be turned until none is upright,
 * flipping exactly nPerev per move. Clicks toggle selection, ButtonMove_Click checks its size, and
 * Turn flips the glasses, recounts restBok and calls IsWin. NewGame resets the shared counters and
 * flags, and Window_Loaded must run first because it loads the sounds and images NewGame uses.
 */
using System;
using System.Collections.Generic;
using System.Media;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Бокалы
{
    public partial class MainWindow : Window
    {
        SoundPlayer spChose = new SoundPlayer();
        SoundPlayer spError = new SoundPlayer();
        SoundPlayer spWin = new SoundPlayer();
        Image imgBlue, imgRed, imgPozdrBig;
        public const int IMAGE_WIDTH = 61, IMAGE_HEIGHT = 101;
        string message = string.Empty;
        int MIN_BOKALY = 7;
        int MAX_BOKALY = 12;
        List<Bokal> bokaly = new List<Bokal>();
        int nBok = 0;
        public int nPerev = 0;
        int restBok = 0;
        public int nChose = 0;
        bool gameOver = true;
        // Set while the chosen glasses turn, so clicks wait for the move to finish.
        bool turning = false;
        int nMove = 0;
        // Bumped by NewGame, so a move still turning can tell that its game was replaced.
        int nGame = 0;

        Random rand = new Random();

        public MainWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            spWin.Stream = Properties.Resources.win;
            spChose.Stream = Properties.Resources.chose;
            spError.Stream = Properties.Resources.error;

	        imgPozdrBig = new Image() { Source = Properties.Resources.pozdrBig.ToBitmapSource() };
            int width = Properties.Resources.pozdrBig.Width;
            int height = Properties.Resources.pozdrBig.Height;
            // Centres the congratulation picture on the canvas from its bitmap's pixel size; it
            // stays hidden until IsWin shows it.
            Canvas.SetTop(imgPozdrBig, (canvas.Height - height) / 2); Canvas.SetLeft(imgPozdrBig, (canvas.Width - width) / 2);

            imgBlue = new Image() { Source = Properties.Resources.upblue.ToBitmapSource() };
            imgRed = new Image() { Source = Properties.Resources.upred.ToBitmapSource() };
            NewGame();
        }
        private void ButtonNewGame_Click(object sender, RoutedEventArgs e)
        {
            NewGame();
        }
        private void NewGame()
        {
            imgPozdrBig.Visibility = System.Windows.Visibility.Hidden;
            // Random.Next excludes its upper bound, hence the +1, so nBok is 7 to 12 and nPerev
            // starts at 2 to 5.
            nBok = rand.Next(MIN_BOKALY, MAX_BOKALY + 1);
            nPerev = rand.Next(2, 6);
            // All glasses start upright, so with an odd nBok only an odd nPerev can reach zero
            // upright; 9 glasses with 4 flips become 9 with 5.
            if (nBok % 2 == 1 && nPerev % 2 == 0) nPerev++;
            restBok = nBok;
            bokaly.Clear();
            // Clearing the canvas also drops the congratulation picture, which is added back after
            // the glasses so it draws over them.
            canvas.Children.Clear();
            for (int r = 0; r < nBok; r++)
            {
                // Glasses sit 65 pixels apart, 4 more than IMAGE_WIDTH; the twelfth lands at x =
                // 20 + 11*65 = 735.
                var b = new Bokal(canvas, r * 65 + 20, 195) { Source = imgBlue.Source };
                b.MouseLeftButtonDown += Bokal_Click;
                bokaly.Add(b);
            }
	        canvas.Children.Add(imgPozdrBig);
            LabelPravila.Content = "Число бокалов равно " + nBok + ". За один раз нужно перевернуть " + nPerev + ".";

            // Finds the fewest moves m where m*nPerev covers every glass and the surplus is even,
            // so extra flips cancel in pairs. For 7 glasses and 3 flips: 3 gives 9, surplus 2, one
            // glass flipped back.
            int iterations = 0;
            while ((nPerev * iterations) < nBok || ((nPerev * iterations) - nBok) % 2 != 0) iterations++;
            // The hint shows that move count and half the surplus as glasses flipped back; 7 and 3
            // give 3 moves and 1 returned.
            LabelHint.Content = "Число ходов = " + iterations + ".  Число возвращаемых бокалов = " + (nPerev * iterations - nBok) / 2;
            nChose = 0;
            nMove = 1;
            nGame++;
            turning = false;
            message = "";
            PrintInfo();
            gameOver = false;
        }
        private void Bokal_Click(object sender, MouseButtonEventArgs e)
        {
            if (gameOver || turning) return;
            Bokal bok = (Bokal)sender;
            if (bok.Chose)
            {
                bok.Chose = false;
                bok.Source = imgBlue.Source;
                nChose--;
            }
            else
            {
                bok.Chose = true;
                bok.Source = imgRed.Source;
                nChose++;
            }
            // Selecting more than nPerev is still allowed and only sounds the error;
            // ButtonMove_Click refuses any count but exactly nPerev.
            if (nChose > nPerev)
            {
                spError.Play();
            }
            else
            {
                spChose.Play();
            }
            message = "";
            if (nChose > 0) message = "Выбрали " + nChose;
            PrintInfo();
        }
        private void PrintInfo()
        {
            string info = "Ход " + nMove;
            LabelMove.Content = info;
            LabelChose.Content = message;
            info = "";
            // restBok counts the glasses still upright, shown with a plus sign and left blank once
            // it reaches zero.
            if (restBok > 0) info = "+" + restBok;
            LabelRestBok.Content = info;
        }
        private void ButtonMove_Click(object sender, RoutedEventArgs e)
        {
            if (gameOver || turning) return;
            if (nChose != nPerev)
            {
                spError.Play();
                return;
            }
            message = "Перевернули " + nChose;
            PrintInfo();
            Turn();
        }
        async void Turn()
        {
            List<Bokal> bok = new List<Bokal>();
            for (int i = 0; i < bokaly.Count; i++)
                if (bokaly[i].Chose) {
                    bok.Add(bokaly[i]);
                    // Clearing Chose drops each glass back its 10 pixels before rotating; Up and
                    // the blue image change only after the wait.
                    bokaly[i].Chose = false;
                    bokaly[i].RotateBy(180);
                }
            // Waits for the 0.5 second rotation to finish before updating state; clicks arriving
            // during the wait are refused.
            turning = true;
            int game = nGame;
            await Task.Delay(500);
            if (game != nGame) return;
            turning = false;
            for (int r = 0; r < bok.Count; r++)
            {
                bok[r].Up = !bok[r].Up;
                bok[r].Source = imgBlue.Source;
            }
            restBok = 0;
            foreach (var b in bokaly) if (b.Up) restBok++;
            PrintInfo();
            // nChose resets only after the recount, and nMove advances even on the winning move,
            // after the display was printed.
            nChose = 0;
            IsWin();
            nMove++;
        }
        void IsWin()
        {
            // A win sets gameOver, which blocks clicks and moves until NewGame.
            if (gameOver) return;
            if (restBok > 0) return;
            spWin.Play();
            message = string.Empty;
            PrintInfo();
            imgPozdrBig.Visibility = Visibility.Visible;
            gameOver = true;
        }
    }
}
