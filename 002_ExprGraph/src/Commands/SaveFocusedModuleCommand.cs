using System;
using System.Windows;
using System.Windows.Input;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Commands
{
    /// <summary>
    /// Saves the module shown in the focused tab. The part of the tab title before the first '#' is
    /// compared with each module's FileDir + FileName. The first match is saved through the storage
    /// view model's SaveModuleCommand and a confirmation box is shown. If no tab is focused or no
    /// module matches, nothing happens.
    /// </summary>
    public class SaveFocusedModuleCommand : ICommand
    {
        private ModuleStorageViewModel ModuleStorageViewModel { get; set; }

        public SaveFocusedModuleCommand(ModuleStorageViewModel moduleStorageViewModel)
        {
            ModuleStorageViewModel = moduleStorageViewModel;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            var focusedTabItem = MainWindowViewModel.Instance.MainWindowView.GetFocusedTab();
            if (focusedTabItem != null)
            {
                // Example: a title of "dir/a.4ql#def" gives "dir/a.4ql". That value must equal
                // FileDir and FileName joined with no separator.
                var tabFile = focusedTabItem.Title.Substring(0, focusedTabItem.Title.IndexOf('#'));
                foreach (var module in ModuleStorageViewModel.Modules)
                {
                    if (tabFile.Equals(module.FileDir + module.FileName))
                    {
                        ModuleStorageViewModel.SaveModuleCommand.Execute(module);

                        MessageBox.Show(
                            "Saved the tab: " + focusedTabItem.Title + " as a module file!\n\nFile: " +
                            module.FileName + "\nDirectory: " + module.FileDir,
                            "Saved the module file");

                        // Only the first matching module is saved, even if another module has the
                        // same path.
                        break;
                    }
                }
            }
        }
    }
}
