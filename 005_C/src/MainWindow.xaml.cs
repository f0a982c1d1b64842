/*
 * Runs a turn-based game on a 10 by 10 grid of clickable cells. The player moves the hunter one
 * step onto a free cell or clicks the hunter to pass, and the creature then makes one random step.
 * The status field decides whose turn it is, gameOver blocks input once a result is decided, and
 * nGame lets a delayed GameOver notice that a new game has replaced its own. Pictures and sounds
 * are loaded once in the Loaded handler, which must finish before any cell or piece is built
 * because Item reads the shared images list. The win counts in result are kept across NewGame.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Threading.Tasks;
using System.Media;

namespace Охота_на_Cкалоедов
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Cell size in pixels; Kartinka multiplies grid positions by these.
        /// </summary>
        public const int CELL_WIDTH = 62;
        public const int CELL_HEIGHT = 62;
        /// <summary>
        /// These piece codes are indexes into images, in the order of the bitmaps array. They also
        /// serve as turn values in status and as slots in result.
        /// </summary>
        public const int SKALA = 0;
        public const int HOD = 1;
        public const int OHOTNIK = 2;
        public const int SKALOED = 3;

        private const int FIELD_WIDTH = 10;
        private const int FIELD_HEIGHT = 10;
        /// <summary>
        /// Indexed [column, row].
        /// </summary>
        private Cell[,] labyrinth = new Cell[FIELD_WIDTH, FIELD_HEIGHT];
        private Skaloed skaloed;
        private Ohotnik ohotnik;

        /// <summary>
        /// The order must match SKALA, HOD, OHOTNIK, SKALOED, since Item uses the code as the
        /// index.
        /// </summary>
        private readonly System.Drawing.Bitmap[] bitmaps = { Охота_на_Cкалоедов.Properties.Resources.skala_, Охота_на_Cкалоедов.Properties.Resources.hod_, Охота_на_Cкалоедов.Properties.Resources.ohotnik_, Охота_на_Cкалоедов.Properties.Resources.skaloed_ };
        /// <summary>
        /// Static so that Kartinka can reach it; filled in bitmaps order by the Loaded handler.
        /// </summary>
        public static List<Image> images = new List<Image>();
        private Image imgPozdrOhotnik;
        private Image imgPozdrSkaloed;
        /// <summary>
        /// Win counts indexed by winner code; only the OHOTNIK and SKALOED slots are shown.
        /// </summary>
        int[] result = new int[5];
        int winner = 0;
        int nMove = 0;
        /// <summary>
        /// Bumped by NewGame, so a GameOver still waiting can tell that its game was replaced.
        /// </summary>
        int nGame = 0;
        int status = 0; // 0- начало игры, 2- ход игрока, 3- ход ИИ
        bool gameOver = false;
        Random rand = new Random();
        SoundPlayer spStepo = new SoundPlayer();
        SoundPlayer spSteps = new SoundPlayer();
        SoundPlayer spWino = new SoundPlayer();
        SoundPlayer spWins = new SoundPlayer();

        public MainWindow()
        {
            InitializeComponent();
        }

        private void MainWindow1_Loaded(object sender, RoutedEventArgs e)
        {
            spWino.Stream = Охота_на_Cкалоедов.Properties.Resources.wino;
            spWins.Stream = Охота_на_Cкалоедов.Properties.Resources.wins;
            spStepo.Stream = Охота_на_Cкалоедов.Properties.Resources.stepo;
            spSteps.Stream = Охота_на_Cкалоедов.Properties.Resources.steps;
            foreach (System.Drawing.Bitmap bitmap in bitmaps)
            {
                Image image = new Image { Source = bitmap.ToBitmapSource() };
                images.Add(image);
            }
            //картинки и надписи побед
            imgPozdrOhotnik = new Image { Source = Охота_на_Cкалоедов.Properties.Resources.pozdrOhotnik_.ToBitmapSource() };
            canvas.Children.Add(imgPozdrOhotnik);
            // Centres the picture on the canvas. For example, a canvas 620 wide and a picture 300
            // wide give a left edge of 160.
            double ww = imgPozdrOhotnik.Source.Width;
            double wh = imgPozdrOhotnik.Source.Height;
            Canvas.SetTop(imgPozdrOhotnik, (canvas.Height - wh) / 2 );
            Canvas.SetLeft(imgPozdrOhotnik, (canvas.Width - ww) / 2);

            imgPozdrSkaloed = new Image { Source = Охота_на_Cкалоедов.Properties.Resources.pozdrSkaloed_.ToBitmapSource() };
            canvas.Children.Add(imgPozdrSkaloed);
            ww = imgPozdrSkaloed.Source.Width;
            wh = imgPozdrSkaloed.Source.Height;
            Canvas.SetTop(imgPozdrSkaloed, (canvas.Height - wh) / 2);
            Canvas.SetLeft(imgPozdrSkaloed, (canvas.Width - ww) / 2);
            // CreateField must run before NewGame, which sets Item on every cell it expects to
            // exist.
            CreateField();
            NewGame();
        }

        private void CreateField()
        {
            for (int j = 0; j < FIELD_HEIGHT; j++)
            {
                for (int i = 0; i < FIELD_WIDTH; i++)
                {
                    // Each cell adds itself to the canvas in its constructor, so the cells lie
                    // beneath the pieces added later.
                    labyrinth[i, j] = new Cell(canvas, i, j) { Cursor = Cursors.Hand };
                    labyrinth[i, j].MouseLeftButtonDown += Cell_Click;
                }
            }
        }

        private void ButtonNewGame_Click(object sender, RoutedEventArgs e)
        {
            NewGame();
        }

        private void NewGame()
        {
            for (int j = 0; j < FIELD_HEIGHT; j++)
            {
                for (int i = 0; i < FIELD_WIDTH; i++)
                {
                    labyrinth[i, j].Item = HOD;
                }
            }
            // Each row from 1 on gets a run of rock from x1 to x2, and row 0 stays free, so the
            // hunter's start cell is free. Since x2 is drawn from x1 upward, each of those rows
            // gets at least one rock. Example: x1 = 4 and x2 = 7 turn cells 4 to 7 of that row
            // into rock.
            for (int j = 1; j < FIELD_WIDTH; j++)
            {
                int x1 = rand.Next(FIELD_WIDTH);
                int x2 = rand.Next(x1, FIELD_WIDTH);
                if (x2 >= FIELD_WIDTH) x2 = FIELD_WIDTH - 1;
                for (int i = x1; i <= x2; i++)
                {
                    labyrinth[i, j].Item = SKALA;
                }
            }

            // Drops the previous game's creature before a fresh one is created and added above the
            // cells.
            canvas.Children.Remove(skaloed);
            skaloed = new Skaloed(canvas) { Cursor = Cursors.Hand };
            skaloed.MouseLeftButtonDown += Skaloed_Click;
            skaloed.Col = FIELD_WIDTH / 2;
            skaloed.Row = FIELD_HEIGHT / 2;

            canvas.Children.Remove(ohotnik);
            ohotnik = new Ohotnik(canvas) { Cursor = Cursors.Hand };
            ohotnik.MouseLeftButtonDown += Ohotnik_Click;
            ohotnik.Col = 0;
            ohotnik.Row = 0;

            //imgPozdrSkaloed
            canvas.Children.Remove(imgPozdrSkaloed);
            canvas.Children.Add(imgPozdrSkaloed);
            imgPozdrSkaloed.Visibility = Visibility.Hidden;
            //imgPozdrOhotnik
            canvas.Children.Remove(imgPozdrOhotnik);
            canvas.Children.Add(imgPozdrOhotnik);
            imgPozdrOhotnik.Visibility = Visibility.Hidden;
            
            nMove = 0;
            // Bumping nGame makes any GameOver still waiting from the last game skip its display
            // step.
            nGame++;
            winner = SKALA;
            // The hunter moves first.
            status = OHOTNIK;
            PrintInfo();

            gameOver = false;
        }

        private void PrintInfo()
        {
            LabelMove.Content = "Ход: " + nMove;
            LabelResultOhotnik.Content = "Охотник " + result[OHOTNIK];
            LabelResultSkaloed.Content = "Скалоед " + result[SKALOED];
        }

        /// <summary>
        /// Clicking the creature while the hunter is on an orthogonally adjacent cell wins for the
        /// hunter. Example: hunter at (4,5) and creature at (5,5) give dc = -1 and sum 1, so the
        /// hunter steps +1 column onto the creature.
        /// </summary>
        private void Skaloed_Click(object sender, MouseButtonEventArgs e)
        {
            if (gameOver) return;
            if (status != OHOTNIK) return;
            int co = ohotnik.Col;
            int ro = ohotnik.Row;
            int cs = skaloed.Col;
            int rs = skaloed.Row;
            int dc = co - cs;
            int dr = ro - rs;
            int dcAbs = Math.Abs(dc);
            int drAbs = Math.Abs(dr);
            int sum = dcAbs + drAbs;
            if (sum != 1) return;
            ohotnik.Animation(-dc, -dr);
            nMove++;
            PrintInfo();
            winner = OHOTNIK;
            GameOver();
        }

        /// <summary>
        /// Clicking the hunter passes the turn: the move is counted, but the hunter stays and the
        /// creature moves.
        /// </summary>
        private void Ohotnik_Click(object sender, MouseButtonEventArgs e)
        {
            if (gameOver) return;
            if (status != OHOTNIK) return;
            nMove++;
            PrintInfo();
            status = SKALOED;
            MoveSkaloed();
        }

        private void MoveSkaloed()
        {
            // The cell the creature leaves flips between free and rock, so its trail reshapes the
            // maze the hunter must walk.
            if (gameOver) return;
            int c, r;
            c = skaloed.Col;
            r = skaloed.Row;
            if (labyrinth[c, r].Item == HOD)
                labyrinth[c, r].Item = SKALA;
            else
                labyrinth[c, r].Item = HOD;

            // Collects the directions that stay on the board. On a board at least 2 cells wide and
            // tall, at least two letters remain, so Next never gets zero.
            string possible = string.Empty;
            if (TestSkaloed('L')) possible += "L";
            if (TestSkaloed('R')) possible += "R";
            if (TestSkaloed('U')) possible += "U";
            if (TestSkaloed('D')) possible += "D";

            // Example: possible = "RD" and k = 1 give 'D', so dr = 1 and the creature moves one
            // row down.
            int k = rand.Next(possible.Length);
            char dir = possible[k];
            int dc = 0;
            int dr = 0;
            switch (dir)
            {
                case 'L': dc--; break;
                case 'R': dc++; break;
                case 'U': dr--; break;
                case 'D': dr++; break;
            }
            // Animation updates col and row at once, so the catch check below sees the new cell
            // while the picture is still moving.
            skaloed.Animation(dc, dr);
            spSteps.Play();

            int cs = skaloed.Col;
            int rs = skaloed.Row;
            int co = ohotnik.Col;
            int ro = ohotnik.Row;
            // Stepping onto the hunter's cell wins for the creature.
            if (cs == co && rs == ro)
            {
                winner = SKALOED;
                GameOver();
            }
            status = OHOTNIK;
        }

        /// <summary>
        /// The gameOver flag is set before the await, so a second call in the same turn returns at
        /// once. The one second delay lets the step animations finish before the result is shown;
        /// a new game started during it keeps its own pieces and pictures.
        /// </summary>
        private async void GameOver()
        {
            if (gameOver) return;
            gameOver = true;
            // Counts the win in the slot given by the winner constant, before NewGame can reset it.
            result[winner]++;
            int game = nGame;
            await Task.Delay(1000);
            if (game != nGame) return;
            if (winner == OHOTNIK)
            {
                spWino.Play();
                skaloed.Visibility = Visibility.Hidden;
                imgPozdrOhotnik.Visibility = Visibility.Visible;
            }
            else
            {
                spWins.Play();
                ohotnik.Visibility = Visibility.Hidden;
                imgPozdrSkaloed.Visibility = Visibility.Visible;
            }
            PrintInfo();
        }

        /// <summary>
        /// Works out the neighbour cell for L, R, U or D and reports whether it lies inside the
        /// grid. Any other letter leaves (0,0), which counts as inside.
        /// </summary>
        private bool TestSkaloed(char dir)
        {
            int newC = 0;
            int newR = 0;
            int c = skaloed.Col;
            int r = skaloed.Row;
            if (dir == 'L')
            {
                newC = c - 1;
                newR = r;
            }
            if (dir == 'R')
            {
                newC = c + 1;
                newR = r;
            }
            if (dir == 'U')
            {
                newC = c;
                newR = r - 1;
            }
            if (dir == 'D')
            {
                newC = c;
                newR = r + 1;
            }
            if (newC < 0 || newC >= FIELD_WIDTH || newR < 0 || newR >= FIELD_HEIGHT)
                return false;
            else
                return true;
        }

        private void Cell_Click(object sender, MouseButtonEventArgs e)
        {
            if (gameOver) return;
            // Only cells are wired to this handler in CreateField, so the cast holds.
            Cell cell = (Cell)sender;
            MoveOhotnik(cell.Col, cell.Row);
        }

        private void MoveOhotnik(int colm, int rowm)
        {
            // Accepts only a step to an orthogonally adjacent cell that is not rock. From (0,0),
            // clicking (1,0) gives dc = -1, dr = 0 and sum 1, so the hunter moves +1 column;
            // clicking (1,1) gives sum 2 and is ignored.
            if (status != OHOTNIK) return;
            int co = ohotnik.Col;
            int ro = ohotnik.Row;
            int dc = co - colm;
            int dr = ro - rowm;
            int dcAbs = Math.Abs(dc);
            int drAbs = Math.Abs(dr);
            int sum = dcAbs + drAbs;
            if (sum != 1) return;
            if (labyrinth[colm, rowm].Item == SKALA) return;
            ohotnik.Animation(-dc, -dr);
            spStepo.Play();
            nMove++;
            PrintInfo();
            // Hands the turn to the creature, which moves at once within this same call.
            status = SKALOED;
            MoveSkaloed();
        }

    }
}
