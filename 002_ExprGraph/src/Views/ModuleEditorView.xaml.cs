using System.Windows.Controls;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for ModuleEditorView.xaml: edits the Content of a module file (read-only for the interpreter's modules).
    /// </summary>
    public partial class ModuleEditorView : UserControl
    {
        public ModuleEditorView(ModuleViewModel moduleViewModel)
        {
            InitializeComponent();
            DataContext = moduleViewModel;
            EditorBox.ModuleViewModel = moduleViewModel;
            // Modules supplied by the interpreter open read-only, so their content stays as
            // fetched. Others can be edited.
            EditorBox.IsReadOnly = moduleViewModel.IsInternalExternal;
        }
    }
}
