using System.Windows.Controls;

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for DefinitionTreeView.xaml
    /// </summary>
    public partial class DefinitionTreeView : UserControl
    {
        public DefinitionTreeView()
        {
            // Loads the XAML markup; named elements stay null until this runs.
            InitializeComponent();
        }
    }
}
