using System.Windows;

namespace FourqlModeler
{
    /// <summary>
    /// Interaction logic for App.xaml: opens MainWindowView (StartupUri).
    /// </summary>
    public partial class App : Application
    {
    }
}
