using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FourqlModeler.ViewModels;
using Xceed.Wpf.AvalonDock.Layout;

namespace FourqlModeler.Commands
{
    /// <summary>
    /// Removes one module from storage and closes its editor tabs, first asking about unsaved
    /// changes. Yes saves without a rebuild and No discards the changes. Any other answer aborts,
    /// leaving the module loaded. A rebuild over an empty list follows unless ReparseAfterExecution
    /// is false, which the batch unload commands set.
    /// </summary>
    public class UnloadModuleCommand : ModuleViewModelCommand
    {
        public ModuleStorageViewModel ModuleStorageViewModel { get; set; }
        public bool ReparseAfterExecution { get; set; }
        public ICommand SaveModuleCommand { get; set; }

        public UnloadModuleCommand(ModuleStorageViewModel moduleStorageViewModel, bool reparseAfterExecution = true)
        {
            ModuleStorageViewModel = moduleStorageViewModel;
            ReparseAfterExecution = reparseAfterExecution;
            // The save used on Yes has rebuilding off, because the rebuild, if any, happens at the
            // end of this method.
            SaveModuleCommand = new SaveModuleCommand(ModuleStorageViewModel, false);
        }

        protected override void ExecuteOn(ModuleViewModel moduleViewModel)
        {
            if (moduleViewModel.IsDirty)
            {
                var optionsResult = MessageBox.Show(
                    string.Format(
                        "Some changes in {0}{1} remain unsaved. Do you want to save those before unloading the file, unload it anyway or cancel the operation?",
                        moduleViewModel.FileDir, moduleViewModel.FileName), "Changes detected", MessageBoxButton.YesNoCancel);
                switch (optionsResult)
                {
                    case MessageBoxResult.Yes:
                        SaveModuleCommand.Execute(moduleViewModel);
                        break;
                    case MessageBoxResult.No:
                        break;
                    // Cancel, and closing the box without choosing, both land here and leave the
                    // module loaded.
                    default:
                        return;
                }
            }

            ModuleStorageViewModel.Modules.Remove(moduleViewModel);

            // Tab keys begin with the full path followed by "#". Including the "#" keeps the
            // prefix match to this file, so closing a.4ql does not close tabs of a.4ql.bak.
            var filePath = moduleViewModel.FileDir + moduleViewModel.FileName + "#";
            // The tabs are collected into an array before closing, so the close calls do not run
            // while OpenTabs is being enumerated.
            var tabs = (from entry in MainWindowViewModel.Instance.MainWindowView.TabController.OpenTabs
                        where entry.Key.StartsWith(filePath)
                        select entry.Value).ToArray();

            foreach (var tab in tabs)
            {
                // Close runs through the dispatcher so it happens on the UI thread even when this
                // command is called from a worker.
                Application.Current.Dispatcher.Invoke(() => { tab.Close(); });
            }
            if (ReparseAfterExecution)
            {
                ModuleStorageViewModel.BuildModulesCommand.Execute(new List<ModuleViewModel>());
            }
        }
    }
}
