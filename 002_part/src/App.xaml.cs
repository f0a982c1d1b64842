using System.Windows;

namespace Бокалы
{
    public partial class App : Application
    {
    }
}
