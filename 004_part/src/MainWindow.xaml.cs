/*
 * Runs the Bash matches game in a WPF window: the player and the computer take turns removing 1 to
 * maxGet matches from a random pile, and whoever takes the last one wins. Window_Loaded loads
 * sounds and images and then starts the first round through NewGame. Match clicks and the move
 * button drive the player's turn, and MoveComputer then plays a delayed reply. The fields
 * restMatch, nChose, player and gameOver hold the round state that every handler shares, and
 * PrintInfo redraws the labels from them after each change, while result keeps the score across
 * rounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Media;
using Игра_Баше.Properties;

namespace Игра_Баше {
    public partial class MainWindow : Window {

        /// <summary>
        /// These codes serve both as values of player and winner and as indexes into result; winner
        /// 0 means nobody has won yet.
        /// </summary>
        private const int PLAYER = 1;
        private const int COMPUTER = 2;
        private const int MIN_MATCH = 15;
        private const int MAX_MATCH = 30;

        /// <summary>
        /// Score for each side, indexed by PLAYER and COMPUTER, so element 0 is never counted.
        /// </summary>
        private int[] result = new int[3];
        private int numMatch = 0;
        private int maxGet = 0;
        /// <summary>
        /// restMatch counts matches still in play; nChose counts those currently selected, and
        /// DeleteMatches subtracts it from restMatch.
        /// </summary>
        private int restMatch = 0;

        private Image imgWinPlayer;
        private Image imgWinComputer;
        private Image imgDraw;

        // изображения обычной и выбранной спички
        public Image imgNormalMatch;
        public Image imgChoseMatch;

        private List<Match> matches = new List<Match>();
        private int nChose = 0;

        private int player;
        private int winner;

        /// <summary>
        /// Starts true so that no click handler acts before NewGame sets up the first round.
        /// </summary>
        private bool gameOver = true;
        private string message;
        // Bumped by NewGame, so a pending computer move can tell that its game was replaced.
        private int nGame = 0;

        private SoundPlayer spChose = new SoundPlayer();
        private SoundPlayer spError = new SoundPlayer();
        private SoundPlayer spWin = new SoundPlayer();

        private Random rand = new Random();

        public MainWindow() {
            InitializeComponent();
        }

        private void Game_Loaded(object sender, RoutedEventArgs e) {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // поиск ресурса и его назначение SoundPlayer stream
            spWin.Stream = Properties.Resources.win;
            spChose.Stream = Properties.Resources.chose;
            spError.Stream = Properties.Resources.error;
            // Назначение для image.Source экземпляр класса BitmapSource через метод ToBitmapSource

            imgNormalMatch = new Image() { Source = Properties.Resources.red.ToBitmapSource() };
            imgChoseMatch = new Image() { Source = Properties.Resources.violet.ToBitmapSource() };

            BitmapSource bmpSrc = Properties.Resources.messages.ToBitmapSource();
            // The messages picture holds banners stacked in three equal bands; each crop below
            // takes one band, one pixel taller, and centres it on the canvas.
            int width = (int)bmpSrc.Width, height = (int)(bmpSrc.Height / 3d);

            imgWinPlayer = new Image();
            imgWinComputer = new Image();

            CroppedBitmap cb = new CroppedBitmap(bmpSrc, new Int32Rect(0, 0, width, height + 1));
            imgWinPlayer.Source = cb;
            Canvas.SetTop(imgWinPlayer, (canvas.Height - height) / 2d);
            Canvas.SetLeft(imgWinPlayer, (canvas.Width - width) / 2d);

            cb = new CroppedBitmap(bmpSrc, new Int32Rect(0, height, width, height + 1));
            imgWinComputer.Source = cb;
            Canvas.SetTop(imgWinComputer, (canvas.Height - height) / 2d);
            Canvas.SetLeft(imgWinComputer, (canvas.Width - width) / 2d);

            NewGame();  // Запуск игры
        }

        /// <summary>
        /// A move is accepted only on the player's turn with 1 to maxGet matches selected,
        /// otherwise the error sound plays; if the player has just taken the last match,
        /// MoveComputer returns at once because the round is over.
        /// </summary>
        private void ButtonMove_Click(object sender, RoutedEventArgs e) {
            if (gameOver) return;
            if (player != PLAYER) return;

            if ((nChose > maxGet) || (nChose == 0))
                spError.Play();
            else {
                message = "Игрок взял: " + nChose;
                PrintInfo();
                DeleteMatches();
                MoveComputer();
            }
        }

        /// <summary>
        /// Relies on nChose equalling the number of matches marked Chose. Removed matches stay on
        /// the canvas, slid 300 pixels down and flagged dead, and setting Chose to false drops them
        /// back the 10 pixels that selection lifted them.
        /// </summary>
        private void DeleteMatches() {
            foreach (var match in matches) {
                if (!match.Chose) continue;
                match.MoveBy(0, 300);
                match.Live = false;
                match.Chose = false;
            }
            this.restMatch -= nChose;
            PrintInfo();
            nChose = 0;
            IsGameOver();
        }

        /// <summary>
        /// When restMatch reaches zero, player still names the side that has just moved, so that
        /// side becomes the winner.
        /// </summary>
        private void IsGameOver() {
            if (gameOver) return;
            if (restMatch > 0) return;
            spWin.Play();
            winner = player;
            GameOver();
        }

        private async void MoveComputer() {
            if (gameOver) return;
            // The turn passes to the computer before this await, so clicks during the delay
            // are refused.
            player = COMPUTER;
            PrintInfo();
            // Captured before each await and compared after it; NewGame increments nGame, so a
            // round restarted during a delay makes this stale move stop.
            int game = nGame;
            await Task.Delay(1000);   // задержка, чтобы казалось, что компьютер
                                      // думает
            if (game != nGame) return;

            // When maxGet covers all remaining matches, the computer takes them all and wins;
            // otherwise it takes a random count from 1 to the limit, e.g. maxGet 4 with 10 left
            // gives 1..4.
            int ns = Math.Min(maxGet, restMatch);
            if (ns == restMatch)
                ns = restMatch;
            else
                ns = rand.Next(1, ns + 1);

            nChose = ns;
            // Selects the chosen number of live matches, counting from the right end of the row.
            for (int i = matches.Count - 1; i >= 0; i--) {
                if (matches[i].Live) {
                    matches[i].Source = imgChoseMatch.Source;
                    matches[i].Chose = true;
                    if (--ns == 0) break;
                }
            }

            message = "Компьютер взял: " + nChose;
            PrintInfo();
            await Task.Delay(2500);   // задержка
            if (game != nGame) return;

            DeleteMatches();

            // Also runs when the computer's take ended the round; PrintInfo then leaves the hidden
            // turn label unchanged.
            player =  PLAYER;
            PrintInfo();
        }

        /// <summary>
        /// A click toggles a live match's selection and adjusts nChose, while clicks on removed
        /// matches change nothing but still play a sound. Going over maxGet here only plays the
        /// error sound; the limit itself is enforced in ButtonMove_Click.
        /// </summary>
        private void Match_Click(object sender, MouseButtonEventArgs e) {
            if (gameOver) return;
            if (player != PLAYER) return;
            Match match = (Match)sender;

            if (match.Live) {
                if (match.Chose) {
                    match.Chose = false;
                    match.Source = imgNormalMatch.Source;
                    nChose--;
                }
                else {
                    match.Chose = true;
                    match.Source = imgChoseMatch.Source;
                    nChose++;
                }
            }

            if (nChose > maxGet)
                spError.Play();
            else
                spChose.Play();

            message = "";
            PrintInfo();
        }

        private void ButtonNewGame_Click(object sender, RoutedEventArgs e) {
            NewGame();
        }

        private void NewGame() {
            //скрываем окна победы
            imgWinPlayer.Visibility = imgWinComputer.Visibility = Visibility.Hidden;
           
            //показываем остальные окна
            LabelTitle.Visibility = LabelMessage.Visibility = LabelPlayer.Visibility = LabelPravila.Visibility = Visibility.Visible;

            //колличество спичек, которое должно быть в игре, генерится в диапазоне от 15 до 30
            numMatch = rand.Next(MIN_MATCH, MAX_MATCH + 1);

            // Clearing the canvas also removes the banners; each Match adds itself back to the
            // canvas in its constructor.
            matches.Clear();            //сбрасываем спички
            canvas.Children.Clear();

            //сздаем спички
            for (int i = 0; i < numMatch; i++) {
                // Matches stand 25 pixels apart starting at x = 20, so 30 matches reach x = 745.
                Match match = new Match(canvas, i * 25 + 20, 184) { Source = imgNormalMatch.Source };
                match.MouseLeftButtonDown += Match_Click;
                matches.Add(match);
            }

            // The banners are added after the matches so that they are drawn on top of them.
            canvas.Children.Add(imgWinComputer);
            canvas.Children.Add(imgWinPlayer);

            //доступ максимального кол-ва спичек, которое могут взять игроки за один ход
            maxGet = rand.Next(1, numMatch / 5 + 1);
            if (maxGet < 3) maxGet = 3;
            
            string s = "Число спичек в кучке равно " + numMatch+". ";
            s += "За один раз можно взять 1.." + maxGet + ".";
            s += "\nПобедит тот, кто возьмёт последнюю спичку.";
            LabelPravila.Content = s;

            restMatch = numMatch;
            nChose = 0;
            // Resetting player as well means a round restarted during the computer's turn begins
            // with the player.
            nGame++;
            player = PLAYER;
            winner = 0;
            message = "";
            // Cleared before PrintInfo, which writes whose move it is only while the game runs.
            gameOver = false;

            PrintInfo();
        }

        /// <summary>
        /// The turn label is written only while the game runs, and the rest label is left blank
        /// once no matches remain.
        /// </summary>
        private void PrintInfo() {
            string s = "";
            if (!gameOver) {
                s = "Ход ";
                if (player == PLAYER) s += "Игрока";
                else if (player == COMPUTER) s += "Компьютера";
                LabelPlayer.Content = s;
            }

            string rest = "";
            if (restMatch > 0) {
                rest = "=" + restMatch;
            }
            LabelRestMatch.Content = rest;

            LabelResult.Content = "Счёт " + result[PLAYER] +
                " : " + result[COMPUTER];

            LabelMessage.Content = message;
        }

        /// <summary>
        /// The guard keeps a round from being scored twice; any winner other than PLAYER shows the
        /// computer banner.
        /// </summary>
        private void GameOver() {
            if (gameOver) return;
            gameOver = true;
            //прячем ненужные элементы
            LabelTitle.Visibility = LabelMessage.Visibility = LabelPlayer.Visibility = LabelPravila.Visibility = Visibility.Hidden;
            //показываем фигуру победителя
            if (winner == PLAYER)
                imgWinPlayer.Visibility = Visibility.Visible;
            else
                imgWinComputer.Visibility = Visibility.Visible;

            result[winner]++;   //увеличиваем счет
            message = "";

            PrintInfo();
        }
    }
}
