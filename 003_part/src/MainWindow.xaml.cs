using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Media;


namespace Закраска
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        const int FIELD_WIDTH = 10;
        const int FIELD_HEIGHT = 10;
        const int B_WIDTH = 60;
        const int B_HEIGHT = 60;
        const int NUM_COLOR = 6;
        public Image[] images = new Image[NUM_COLOR];
        SoundPlayer soundPlayer = new SoundPlayer();
        Kartinka[,] field = new Kartinka[FIELD_WIDTH, FIELD_HEIGHT];
        Random rand = new Random();
        int nMove = 0;
        int nFlood = 0;
        bool gameOver = false;
        System.IO.Stream pressed;
        Image imgPozdr;


        public MainWindow()
        {
            InitializeComponent();
        }

        private void MainWimdow_Loaded(object sender, RoutedEventArgs e)
        {
            //Загрузка звука
            pressed = Properties.Resources.pressed;
            soundPlayer.Stream = pressed;

            //Картинки: 
            for (int i = 0; i < images.Length; i++)
                images[i] = new Image();
            images[0].Source = Properties.Resources.blue.ToBitmapSource();
            images[1].Source = Properties.Resources.darkblue.ToBitmapSource();
            images[2].Source = Properties.Resources.green.ToBitmapSource();
            images[3].Source = Properties.Resources.lila.ToBitmapSource();
            images[4].Source = Properties.Resources.red.ToBitmapSource();
            images[5].Source = Properties.Resources.yellow.ToBitmapSource();
            //Создание поля с цветными картинками
            CreateField();

            //Создание изображения - поздравления, когда выиграет игрок
            imgPozdr = new Image();
            imgPozdr.Visibility = Visibility.Hidden;
            imgPozdr.Source = Properties.Resources.pozdrBig.ToBitmapSource();
            canvas.Children.Add(imgPozdr);
            double w = imgPozdr.Source.Width;
            double h = imgPozdr.Source.Height;
            // Centre the congratulation picture on the 600×600 canvas using its own size.
            Canvas.SetTop(imgPozdr, (canvas.Height - h)/2);
            Canvas.SetLeft(imgPozdr, (canvas.Width - w) / 2);

            // Initial count: the start cell plus every connected cell already sharing its colour.
            int color = field[0, 0].color;
            nFlood = CalcFlood(color, color);
            PrintInfo();
        }

        /// <summary>
        /// Flood from the top-left cell: cells of colour clr1 connected to it are repainted clr2,
        /// and the return value counts them including the start cell. Called with clr1 == clr2 it
        /// only counts the owned area without changing colours.
        /// </summary>
        int CalcFlood(int clr1, int clr2)
        {
            int n = 1;
            int n2 = 1;
            int tmp = 0;
            //
            //Подсчитываем захваченные клетки
            //
            //Сначала обнуляем признак окраски 
            for (int i = 0; i < FIELD_HEIGHT; i++)
            {
                for (int j = 0; j < FIELD_WIDTH; j++)
                {
                    // Clear every wave number first; FloodCell treats n == 0 as "not yet reached",
                    // so stale numbers from the previous pass would stop the fill early.
                    field[j, i].n = 0;
                }
            }
            //Определенная клетка - начальная для игрока (верхний левый угол)
            field[0, 0].n = 1;
            
            //Признак того, что изначально эта клетка игрока
            field[0, 0].playerCell = true;            
            //начальная клетка перекрашиваем в clr2
            if (clr1 != clr2)
            {
                // The start cell has n = 1, so FloodCell never reaches it; it must be repainted
                // here.
                field[0, 0].color = clr2;
                field[0, 0].Source = images[clr2].Source;
            }
                
            n = 1;
            n2 = 1;
            // Breadth-first by waves: cells with n == k spread to neighbours, which get k + 1. The
            // loop ends when a whole wave adds no cell, so each cell is counted at most once.
            do
            {
                tmp = 0;
                //Обход всех клеток
                for (int y = 0; y < FIELD_HEIGHT; y++)
                {
                    for (int x = 0; x < FIELD_WIDTH; x++)
                    {
                        //Проверяем только те клетки, которые раскрашены
                        if (field[x, y].n == n)
                        {
                            //Далее, окружаем ее 4-мя клетками
                            tmp += FloodCell(x + 1, y, clr1, clr2, n);
                            tmp += FloodCell(x, y + 1, clr1, clr2, n);
                            tmp += FloodCell(x - 1, y, clr1, clr2, n);
                            tmp += FloodCell(x, y - 1, clr1, clr2, n);
                        }
                    }
                }
                // Example: start cell alone gives n2 = 1; waves adding 2 then 3 cells give n2 = 6.
                n2 += tmp;
                n++;
                //когда tmp == 0, то все клетки обошли и закончили
            } while (tmp > 0);

            return n2;
        }

        void PrintInfo()
        {
            LabelMove.Content = "Ход: " + nMove;
            LabelCells.Content = "Клетки: " + nFlood;
        }

        //
        //n - номер окрашивания клетки, от которой идет закраска
        //
        int FloodCell(int col, int row, int clr1, int clr2, int n)
        {
            //Если клетка выходит за пределы, то выходим
            if (col < 0 || col >= FIELD_WIDTH
                || row < 0 || row >= FIELD_HEIGHT)
                return 0;
            //если обнаружили клетку, не принадлежащую игроку, то выходим
            if (field[col, row].color != clr1 || field[col, row].n != 0)
                return 0;

            //окрашиваем клетку в clr2 - новый цвет
            field[col, row].color = clr2;
            // playerCell and the grey rectangle are set but never cleared by this method; only
            // NewGame resets them.
            field[col, row].Source = images[clr2].Source;
            field[col, row].playerCell = true;
            field[col, row].rect.Visibility = Visibility.Visible;

            //устанавилваем у клетки признак окраски, увеличиваем на 1 номер окрашивания        
            field[col, row].n = n + 1;

            return 1;
        }

        void CreateField()
        {
            //Картинки заполняются случайными цветами   
            for (int i = 0; i < FIELD_HEIGHT; i++)
            {
                for (int j = 0; j < FIELD_WIDTH; j++)
                {
                    //Определяем координаты картинки
                    int x = j * B_WIDTH;
                    int y = i * B_HEIGHT;

                    int nImg = rand.Next(NUM_COLOR);
                    field[j, i] = new Kartinka(canvas, nImg, x, y);
                    field[j, i].Source = images[nImg].Source;
                    field[j, i].Cursor = Cursors.Hand;
                    field[j, i].MouseLeftButtonDown += Kartinka_Click;

                }
            }

            //Картинка в верхнем левом углу – начальная для игрока 
            field[0, 0].playerCell = true;
            field[0, 0].rect.Visibility = System.Windows.Visibility.Visible;
            nFlood = 1;
        }

        private void Kartinka_Click(object sender, MouseButtonEventArgs e)
        {
            // After a win clicks are ignored until NewGame clears gameOver.
            if (gameOver) return;
            Kartinka k = ((Kartinka)sender);

            //определ цвет картинки, по которой щелкнули
            int cl = k.color; //цвет по которому щелкнули
            //проверяем цвет игрока
            int clPlayer = field[0, 0].color; //Цвет клетки игрока

            //проверка, что игрок пытается поменять цвет клетки, 
            //такого же цвета, как и его - ошибка
            if (cl == clPlayer) return;

            nMove++;
            
            soundPlayer.Play();
            //Раскрашивание всех клеток, начиная с верхнего левого угла, 
            //также окрашиваем в новый цвет
            CalcFlood(clPlayer, cl);
            
            //подсчет всех клеток того же цвета, после окрашивания
            nFlood = CalcFlood(cl, cl);
            // Win when the owned area covers all 100 cells, so the whole board is one colour.
            gameOver = (nFlood == FIELD_WIDTH * FIELD_HEIGHT); //все клетки окрашены одним цветом

            PrintInfo();

            //Если игра выиграна, то показываем картинку - поздравление
            if (gameOver)
            {
                imgPozdr.Visibility = System.Windows.Visibility.Visible;                
            }


        }

        private void ButtonNewGame_Click(object sender, RoutedEventArgs e)
        {
            soundPlayer.Play();
            NewGame();
            PrintInfo();
        }

        void NewGame()
        {
            nMove = 0;

            // Outer index runs to FIELD_WIDTH but is used as the row; this works only while width
            // and height are equal.
            for (int i = 0; i < FIELD_WIDTH; i++)
            {
                for (int j = 0; j < FIELD_HEIGHT; j++)
                {
                    field[j, i].playerCell = false;
                    field[j, i].rect.Visibility = System.Windows.Visibility.Hidden;
                    //Случайная картинка
                    int nImg = rand.Next(NUM_COLOR);
                    field[j, i].color = nImg;
                    field[j, i].Source = images[nImg].Source;
                }
            }
            //Определяем цвет клетки игрока
            int color = field[0, 0].color;
            nFlood = CalcFlood(color, color);

            imgPozdr.Visibility = System.Windows.Visibility.Hidden;
            gameOver = false;
        }
    }
}
