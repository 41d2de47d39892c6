/*
 * Holds one shared instance, created with the type, that carries the main window and the single
 * ConsoleViewModel that ConsoleView binds to.
 */
using FourqlModeler.Views;

namespace FourqlModeler.ViewModels
{
    public class MainWindowViewModel : BaseViewModel
    {
        private static MainWindowViewModel _Instance = new MainWindowViewModel();

        public static MainWindowViewModel Instance
        {
            get { return _Instance; }
        }

        private MainWindowViewModel()
        {
            ConsoleViewModel = new ConsoleViewModel();
        }

        // Set by MainWindowView's constructor
        public MainWindowView MainWindowView { get; set; }

        public ConsoleViewModel ConsoleViewModel { get; private set; }
    }
}
