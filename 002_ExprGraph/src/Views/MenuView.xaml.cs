using System.Windows.Controls;

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for MenuView.xaml
    /// </summary>
    public partial class MenuView : UserControl
    {
        /// <summary>
        /// All behaviour comes from the XAML and its bindings.
        /// </summary>
        public MenuView()
        {
            InitializeComponent();
        }
    }
}
