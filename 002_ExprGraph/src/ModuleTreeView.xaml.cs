using System.Windows.Controls;

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for ModuleTreeView.xaml
    /// </summary>
    public partial class ModuleTreeView : UserControl
    {
        public ModuleTreeView()
        {
            InitializeComponent();
        }
    }
}
