/*
 * Saves every dirty module in storage under a progress dialog and then runs a single build over
 * the modules that were saved. Saving goes through a SaveModuleCommand created with rebuilding
 * turned off, so each save does not start its own build. If saving throws partway through, the
 * error is shown. The modules saved before the failure are still rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using FourqlModeler.Dialogs;
using FourqlModeler.ViewModels;
using Parago.Windows;

namespace FourqlModeler.Commands
{
    public class SaveAllModulesCommand : ICommand
    {
        private ModuleStorageViewModel ModuleStorageViewModel { get; set; }
        private ICommand SaveModuleCommand { get; set; }

        public SaveAllModulesCommand(ModuleStorageViewModel moduleStorageViewModel)
        {
            ModuleStorageViewModel = moduleStorageViewModel;
            // The false argument turns off the per-module rebuild, so the build runs once after
            // the loop instead of once per file.
            SaveModuleCommand = new SaveModuleCommand(moduleStorageViewModel, false);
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
            // With nothing loaded there is nothing to save, so neither the progress dialog nor the
            // build runs.
            if (ModuleStorageViewModel.Modules.Count == 0)
            {
                return;
            }

            string errorMessage = null;
            var changedModules = new List<ModuleViewModel>();
            ProgressDialog.Execute(Application.Current.MainWindow, "Saving all modules", () =>
            {
                try
                {
                    int index = 0;
                    foreach (var module in ModuleStorageViewModel.Modules)
                    {
                        // Progress is reported for every module, including clean ones that are
                        // skipped. With five modules, for example, it shows 1/5 through 5/5.
                        ProgressDialog.Current.Report("Saving {0}/{1} file ...\nFile name: {2}\nFile dir: {3}",
                            ++index, ModuleStorageViewModel.Modules.Count, module.FileName, module.FileDir);
                        
                        // Only dirty modules are saved and collected, so clean modules are not
                        // rebuilt.
                        if (module.IsDirty)
                        {
                            SaveModuleCommand.Execute(module);
                            changedModules.Add(module);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The first failure stops the loop. Modules after it stay unsaved, and
                    // changedModules keeps only those saved before it.
                    errorMessage = ex.Message;
                }
            }, ProgressDialogSettings.WithSubLabel);

            if (errorMessage != null)
            {
                MessageBox.Show("Failed to save the 4QL files: " + errorMessage, "Save failed");
            }

            // This runs even after an error, so the modules already written are rebuilt. If
            // nothing was dirty, the build runs with an empty list.
            ModuleStorageViewModel.BuildModulesCommand.Execute(changedModules);
        }
    }
}
