using System.Windows.Controls;
using FourqlModeler.Commands.ErrorGrouping;

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for ErrorInfoView.xaml: the errors of the last build (ModuleStorageViewModel.AllErrors).
    /// </summary>
    public partial class ErrorInfoView : UserControl
    {
        public ErrorInfoView()
        {
            InitializeComponent();
            // The grouping buttons are bound here, each to a command built without arguments.
            GroupByIdButton.Command = new ApplyGroupingByIdCommand();
            GroupByIdAndDescButton.Command = new ApplyGroupingByIdAndDescCommand();
            RemoveGroupingButton.Command = new RemoveGroupingCommand();
        }
    }
}
