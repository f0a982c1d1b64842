using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace Охота_на_Cкалоедов
{
    public static class GDIEX
    {
        /// <summary>
        /// Converts a GDI+ bitmap to WPF by re-encoding it as PNG into memory.
        /// </summary>
        public static BitmapSource ToBitmapSource(this System.Drawing.Bitmap bitmap)
        {
            MemoryStream ms = new MemoryStream();
            using (ms)
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                // OnLoad decodes the whole image now. This lets the stream be disposed when the
                // using block ends.
                BitmapFrame result = BitmapFrame.Create(ms,
                    BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                // Freezing makes the frame read-only and shareable across the many Image elements
                // that reuse it.
                result.Freeze();
                return result;
            }

        }
    }
}

namespace Охота_на_Cкалоедов
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.Windows.Controls;
    using static Охота_на_Cкалоедов.Properties.Resources;

    public partial class MainWindow : Window
    {
        /// <summary>
        /// 32 creatures on 100 cells.
        /// </summary>
        const int MAX_SKALOEDY = 32;
        public const int EMPTY = -1;
        /// <summary>
        /// Placement needs this many cells with Who == EMPTY. At 99 or more, the search loop in
        /// NewGame would never end.
        /// </summary>
        int nSkaloedy = MAX_SKALOEDY;
        int ostSkaloedy = 0;
        public const int CELL_WIDTH = 62;
        public const int CELL_HEIGHT = 62;
        List<Skaloed> skaloedy = new List<Skaloed>();
        Image imgPozdrOhotnik;
        Image imgPozdrSkaloedy;

        // номера изображений
        public const int SKALA = 0;
        /// <summary>
        /// HOD, OHOTNIK and SKALOED double as occupant codes, turn codes (status) and indices into
        /// result.
        /// </summary>
        public const int HOD = 1;
        public const int OHOTNIK = 2;
        public const int SKALOED = 3;
        // изображения из ресурсов
        private readonly System.Drawing.Bitmap[] bitmaps = {skala_, hod_, ohotnik_, skaloed_ };
        const int FIELD_WIDTH = 10; // ширина поля в ячейках
        const int FIELD_HEIGHT = 10; // высота поля в ячейках

        // игровые звуки
        System.Media.SoundPlayer spStepo = new System.Media.SoundPlayer();
        System.Media.SoundPlayer spSteps = new System.Media.SoundPlayer();
        System.Media.SoundPlayer spWino = new System.Media.SoundPlayer();
        System.Media.SoundPlayer spWins = new System.Media.SoundPlayer();

        Ohotnik ohotnik;
        Cell[,] labyrinth = new Cell[FIELD_WIDTH, FIELD_HEIGHT];
        /// <summary>
        /// Indexed by winner (2 or 3), so the array must have at least 4 slots.
        /// </summary>
        int[] result = new int[5] {0,0,0,0,0}; // результат большой игры
        int winner = 0; // победитель текущей игры
        int nMove = 0; // номер хода
        /// <summary>
        /// Bumped by NewGame, so a delayed step can tell that its game was replaced.
        /// </summary>
        int nGame = 0;
        /// <summary>
        /// Either OHOTNIK (hunter's turn) or SKALOED (creatures' turn). Clicks act only when it is
        /// OHOTNIK.
        /// </summary>
        int status = 0; // состояние мира: ходит охотник или скалоеды

        bool gameOver = false;
        Random rand = new Random();

        // элементы управления Image с графическими ресурсами
        public static List<Image> images = new List<Image>();

        public MainWindow()
        {
            InitializeComponent();
        }

        // начало работы с формой
        private void MainWindow1_Loaded(object sender, RoutedEventArgs e)
        {
            // Загрузка игровых звуков
            spWino.Stream = Properties.Resources.wino;
            spWins.Stream = Properties.Resources.wins;
            spStepo.Stream = Properties.Resources.stepo;
            spSteps.Stream = Properties.Resources.steps;

            // перевод графических ресурсов из Bitmap в BitmapImage и создание
            //элементов управления Image заполненных графическими ресурсами
            foreach (var bitmap in bitmaps)
            { 
              Image img = new Image
                {
                 Source = bitmap.ToBitmapSource()
                };

              images.Add(img);
            }
            // загрузка изображений поздравлений
            imgPozdrOhotnik = new Image()
            { Source = Охота_на_Cкалоедов.Properties.Resources.pozdrOhotnik_.ToBitmapSource()
            };
            // Added before the field cells, then re-added in NewGame so it ends up drawn above
            // everything else.
            canvas.Children.Add(imgPozdrOhotnik);
            double imgPozdrWidth = imgPozdrOhotnik.Source.Width; // ширина изображения
            double imgPozdrHeight = imgPozdrOhotnik.Source.Height; // высота изображения
            // Centres the picture. A 400 px image on the 620 px canvas sits at 110.
            Canvas.SetTop(imgPozdrOhotnik, (canvas.Height - imgPozdrHeight) / 2); // положение по вертикали
            Canvas.SetLeft(imgPozdrOhotnik, (canvas.Width - imgPozdrWidth) / 2); // положение по горизонтали

            imgPozdrSkaloedy = new Image()
            { Source = Охота_на_Cкалоедов.Properties.Resources.pozdrSkaloedy_.ToBitmapSource()
            };
            canvas.Children.Add(imgPozdrSkaloedy);
            imgPozdrWidth = imgPozdrSkaloedy.Source.Width; // ширина изображения
            imgPozdrHeight = imgPozdrSkaloedy.Source.Height; // высота изображения
            Canvas.SetTop(imgPozdrSkaloedy, (canvas.Height - imgPozdrHeight) / 2); // положение по вертикали
            Canvas.SetLeft(imgPozdrSkaloedy, (canvas.Width - imgPozdrWidth) / 2); // положение по горизонтали

            // Must follow image loading, because the Cell constructor sets Item, which reads
            // images.
            CreateField(); // создание поля
            NewGame(); // начало игры
        }
        // создание игрового лабиринта в виде двумерного массива элементов управления Image
        private void CreateField()
        {
            for (int row = 0; row < FIELD_HEIGHT; row++)
            {
                for (int col = 0; col < FIELD_WIDTH; col++)
                {
                    // Squares are created once. NewGame only resets their state.
                    labyrinth[col, row] = new Cell(canvas, col, row)
                    {
                        Cursor = Cursors.Hand
                    };
                    // Square clicks try to move the hunter there.
                    labyrinth[col, row].MouseLeftButtonDown += Cell_Click;
                }
            }
        }
        // обработка нажатия на кнопку НОВАЯ ИГРА
        private void ButtonNewGame_Click(object sender, RoutedEventArgs e)
        {
            NewGame(); // начало игры
        }

        // очистить поле, сгенерировать случайные скалы,
        // поставить охотника в клетку 0, 0 и расставить скалоедов
        private void NewGame()
        {
            for (int row = 0; row < FIELD_HEIGHT; row++)
            {
                for (int col = 0; col < FIELD_WIDTH; col++)
                {
                    // The reset must run before the rock pass, which only ever turns squares into
                    // rock.
                    labyrinth[col, row].Item = HOD;
                    labyrinth[col, row].Who = EMPTY;
                }
            }

            // Row 0 is skipped, so the start cell 0,0 and the top row are always open.
            for (int row = 1; row < FIELD_HEIGHT; row++)
            {
                for (int col = 0; col < FIELD_WIDTH; col++)
                {
                    // Next(100) > 50 holds for 51..99, so each square has a 49% chance of rock.
                    if (rand.Next(100) > 50)
                    {
                        labyrinth[col, row].Item = SKALA;
                    }
                }
            }
            //охотник
            // удалить элемент и создать новый
            canvas.Children.Remove(ohotnik);
            // A new sprite is created each game. The old one is removed first so it does not
            // linger on the canvas.
            ohotnik = new Ohotnik(canvas, 0, 0) { Cursor = Cursors.Hand };
            ohotnik.MouseLeftButtonDown += Ohotnik_Click;
            int col1;
            int row1;
            col1 = 0;
            row1 = 0;
            ohotnik.Col = col1;
            ohotnik.Row = row1;
            labyrinth[col1, row1].Item = HOD;
            // Marking the hunter's cell keeps creatures from being placed on it below.
            labyrinth[col1, row1].Who = OHOTNIK;
            //скалоеды
            Skaloed skal = null;
            if (skaloedy.Count != 0) {
                // удаление старых скалоедов, если они есть
                for (int i = 0; i < skaloedy.Count; i++)
                {
                    skal = skaloedy[i];
                    canvas.Children.Remove(skal);
                }
                skaloedy.Clear();
            }
            // разместить новых скалоедов в случайных ячейках
            int nsk = nSkaloedy;
            while (nsk > 0)
            {
                // поиск свободной ячейки
                do
                {
                    col1 = rand.Next(FIELD_WIDTH);
                    row1 = rand.Next(FIELD_HEIGHT);
                }
                while (labyrinth[col1, row1].Who != EMPTY);
                labyrinth[col1, row1].Who = SKALOED;
                // The 250 ms delay makes creatures move after the hunter's 0.2 s step has
                // finished.
                skal = new Skaloed(canvas, col1, row1, 250)
                {
                    Cursor = Cursors.Hand
                }; 
                skal.MouseLeftButtonDown += Skaloed_Click;
                skaloedy.Add(skal);
                nsk--;

            }
            ostSkaloedy = nSkaloedy;

            // hide win and fail images
            canvas.Children.Remove(imgPozdrSkaloedy);
            // Remove then Add moves the picture to the top of the draw order, above the newly
            // created sprites.
            canvas.Children.Add(imgPozdrSkaloedy);
            imgPozdrSkaloedy.Visibility = Visibility.Hidden;
            canvas.Children.Remove(imgPozdrOhotnik);
            canvas.Children.Add(imgPozdrOhotnik);
            imgPozdrOhotnik.Visibility = Visibility.Hidden;

            nMove = 0;
            nGame++;
            winner = 0;
            status = OHOTNIK; // сейчас ход охотника
            PrintInfo(); // вывод информации о состоянии НОВОЙ ИГРЫ в метки
            // Cleared last, so clicks arriving during the reset are still ignored.
            gameOver = false;
        }
        // вывод информации о состоянии игры в метки

        void PrintInfo()
        {
            LabelMove.Content = "Ход: " + nMove;
            LabelResultOhotnik.Content = "Охотник    " + result[OHOTNIK];
            LabelResultSkaloed.Content = "Скалоеды " + result[SKALOED];
            LabelNSkaloedy.Content = ostSkaloedy;
        }
        // охотник кликнул на скалоеда
        private void Skaloed_Click(object sender, MouseButtonEventArgs e)
        {
            if (gameOver)
                return;
            // A creature click counts only on the hunter's turn.
            if (status != OHOTNIK)
                return;
            Skaloed skaloed = (Skaloed)sender; //определить скалоеда
            int colsk = skaloed.Col;
            int rowsk = skaloed.Row;
            //метод обработки нажатия на ячейку с ohotnik
            int colm = ohotnik.Col;
            int rowm = ohotnik.Row;
            int dcol = colm - colsk;
            int drow = rowm - rowsk;
            int ac = Math.Abs(dcol);
            int ar = Math.Abs(drow);
            // переход на соседнюю ячейку
            if (ac+ar != 1) 
                return;
            labyrinth[colm, rowm].Who = EMPTY;
            // The differences were hunter minus creature, so negating them points toward the
            // creature.
            ohotnik.Animation(-dcol, -drow);
            spWino.Play(); // воспроизведение звука победы
            // The turn leaves the hunter at once, so clicks during the removal delay are refused.
            status = SKALOED;
            RemoveSkaloed(skaloed);
           
       
        } 
        // удалить съеденного скалоеда
        async void RemoveSkaloed(Skaloed skaloed)
        {
            // Waits out the hunter's 0.2 s slide before removing the caught creature.
            int game = nGame;
            await Task.Delay(250); // подождать 250 мсек
            if (game != nGame) return;
            nMove++;
            ostSkaloedy--;
            canvas.Children.Remove(skaloed);
            int cols = skaloed.Col;
            int rows = skaloed.Row;
            labyrinth[cols, rows].Item = HOD;
            // The hunter now occupies the creature's square, and it is cleared to passage.
            labyrinth[cols, rows].Who = OHOTNIK;
            skaloedy.Remove(skaloed);
            PrintInfo();
            // Catching the last creature ends the game before the creatures get a turn.
            if (ostSkaloedy == 0)
            {
                winner = OHOTNIK; // охотник победил
                GameOver();
            }
            else
            {
                // ход переходит к скалоедам
                status = SKALOED;
                MoveSkaloedy(); // начать движение скалоедов
            }
        }
        // Охотник кликнул на ячейку лабиринта
        private void Ohotnik_Click(object sender, MouseButtonEventArgs e)
        {
            if (gameOver)
                return;
            if (status != OHOTNIK)
                return;
            nMove++;
            PrintInfo();
            status = SKALOED; // переход к скалоедам
            MoveSkaloedy(); // начать движение скалоедов
        }

        // двигать всех скалоедов
        void MoveSkaloedy()
        {
            if (gameOver)
                return;
            // Runs synchronously. All creatures move within one call, and the turn only returns to
            // the hunter after the loop.
            spSteps.Play(); // воспроизведение шагов
            // направления движения
            int i = 0;
            while (i < skaloedy.Count)
            {
                Skaloed skaloed = skaloedy[i];
                int colsk = skaloed.Col;
                int rowsk = skaloed.Row;

                // определить возможные направления хода 
                string dirs = string.Empty;
                // Letters are gathered so that the random choice below is uniform over only the
                // legal directions.
                if (TestSkaloed(skaloed, 'L'))
                    dirs += "L";
                if (TestSkaloed(skaloed, 'R'))
                    dirs += "R";
                if (TestSkaloed(skaloed, 'U'))
                    dirs += "U";
                if (TestSkaloed(skaloed, 'D'))
                    dirs += "D";
                // A creature boxed in by others, or by the edges, stays put this turn.
                if (dirs.Length == 0)
                {
                    i++;
                    continue; // нет возможных ходов
                }

                // случайный выбор направления хода
                int k = rand.Next(dirs.Length);
                char dir = dirs[k];
                int dcol = 0;
                int drow = 0;
                switch (dir)
                {
                    // перемещения скалоеда по горизонтали и вертикали
                    case 'L':
                        dcol -= 1;
                        break;
                    case 'R':
                        dcol += 1;
                        break;
                    case 'U':
                        drow -= 1;
                        break;
                    case 'D':
                        drow += 1;
                        break;
                }
                int col = colsk + dcol;
                int row = rowsk + drow;
                // Occupancy is updated at once, so creatures later in the same loop see this one
                // in its new square.
                labyrinth[colsk, rowsk].Who = EMPTY;
                labyrinth[col, row].Who = SKALOED;
                // закрасить ячейку
                if (labyrinth[colsk, rowsk].Item == SKALA) labyrinth[colsk, rowsk].Item = HOD; else labyrinth[colsk, rowsk].Item = SKALA;
                
                // Updates Col/Row immediately, and the picture follows after the delay.
                skaloed.Animation(dcol, drow);
                // проверка победы
                col = skaloed.Col;
                row = skaloed.Row;
                int cm = ohotnik.Col;
                int rm = ohotnik.Row;
                // Landing on the hunter ends the game at once. The remaining creatures do not
                // move.
                if (col == cm && row == rm)
                {
                    winner = SKALOED;
                    GameOver();
                    return;
                }
                i++;

            }
            status = OHOTNIK; // переход к охотнику
        }

        async void GameOver()
        {
            // Guard ensures a single result is counted per game.
            if (gameOver)
                return;
            gameOver = true;
            // winner is 2 or 3 here, so the matching score goes up; counted before NewGame can
            // reset winner.
            result[winner]++;
            int game = nGame;
            // Lets the final slide play out before the win picture appears; a new game started
            // meanwhile keeps its own pieces and pictures.
            await Task.Delay(500);
            if (game != nGame) return;
            if (winner == OHOTNIK)
            {
                imgPozdrOhotnik.Visibility = Visibility.Visible;
            }
            else
            {
                spWins.Play();
                ohotnik.Visibility = Visibility.Hidden;
                imgPozdrSkaloedy.Visibility = Visibility.Visible;
            }
            PrintInfo();
        }
        //проверить возможность хода скалоеда
        bool TestSkaloed(Skaloed skaloed, char dir)
        {
            // With a letter other than L, R, U or D, the target stays 0,0.
            int newCol = 0, newRow = 0;
            int col = skaloed.Col;
            int row = skaloed.Row;
            if (dir == 'L')
            {
                newCol = col - 1;
                newRow = row;
            }
            if (dir == 'R')
            {
                newCol = col + 1;
                newRow = row;
            }
            if (dir == 'U')
            {
                newCol = col;
                newRow = row - 1;
            }
            if (dir == 'D')
            {
                newCol = col;
                newRow = row + 1;
            }
            // проверка границ поля
            if (!(newCol >= 0 && newCol < FIELD_WIDTH && newRow >= 0 && newRow < FIELD_HEIGHT))
                return false;
            else if (labyrinth[newCol, newRow].Who == SKALOED)
                return false;
            else
                return true;
        }
        // обработка щелчка по лабиринту
        private void Cell_Click(object sender, MouseButtonEventArgs e)
        {
            if (gameOver)
                return;
            Cell cell = (Cell)sender; // определить, по какой ячейке щелкнул пользователь
            MoveOhotnik(cell.Col, cell.Row);
        }

        // Передвижение охотника
        private void MoveOhotnik(int colm, int rowm)
        {
            if (status != OHOTNIK)
                return;
            int col = ohotnik.Col;
            int row = ohotnik.Row;
            int dcol = col - colm;
            int drow = row - rowm;
            int ac = Math.Abs(dcol);
            int ar = Math.Abs(drow); 
            // переход на соседнюю ячейку
            if (ac + ar != 1)
                return;
            //проверка препятствия
            if (labyrinth[colm, rowm].Item == SKALA)
                return;
            ohotnik.Animation(-dcol, -drow);
            spStepo.Play();
            nMove++;
            PrintInfo();
            // Every hunter step is immediately followed by the creatures' turn.
            status = SKALOED;
            MoveSkaloedy();
        }
    }
}
