using System.Windows;

namespace Охота_на_Cкалоедов
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
