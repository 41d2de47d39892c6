/*
 * Code-behind for the module tree, whose one handler builds only the module in the row that was
 * clicked.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using FourqlModeler.ViewModels;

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

        // BuildModulesCommand takes a collection of module files
        private void BuildModule_Click(object sender, RoutedEventArgs e)
        {
            // The clicked element's DataContext is that row's module view model;
            // BuildModulesCommand expects a collection, so the single module is wrapped in a
            // one-item list.
            var moduleViewModel = (sender as FrameworkElement).DataContext as ModuleViewModel;
            var moduleStorageViewModel = Application.Current.Resources["ModuleStorageViewModel"] as ModuleStorageViewModel;
            moduleStorageViewModel.BuildModulesCommand.Execute(new List<ModuleViewModel> { moduleViewModel });
        }
    }
}
