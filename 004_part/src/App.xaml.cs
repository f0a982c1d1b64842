using System.Windows;

namespace Игра_Баше {

    public partial class App : Application {
    }
}
