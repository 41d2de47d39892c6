/*
 * Unloads the non-internal/external modules whose FileDir equals the directory passed as the
 * parameter, then rebuilds once with an empty list. Unloading goes through an UnloadModuleCommand
 * with rebuilding turned off, so each dirty module still prompts the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FourqlModeler.Dialogs;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Commands
{
    public class UnloadFolderModulesCommand : ICommand
    {
        private ModuleStorageViewModel ModuleStorageViewModel { get; set; }
        private ICommand UnloadModuleCommand { get; set; }

        public UnloadFolderModulesCommand(ModuleStorageViewModel moduleStorageViewModel)
        {
            ModuleStorageViewModel = moduleStorageViewModel;
            UnloadModuleCommand = new UnloadModuleCommand(moduleStorageViewModel, false);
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
            // With no directory given, nothing is unloaded and no build runs.
            if (parameter == null)
            {
                return;
            }

            // The comparison is exact, so the text must match the stored form, including the
            // trailing separator. For example, C:\models\ matches but C:\models does not.
            var fileDir = parameter.ToString();
            // ToArray snapshots the matches before unloading, because each unload removes its
            // module from Modules.
            var modelsToUnload = ModuleStorageViewModel.Modules
                .Where(model => !model.IsInternalExternal && model.FileDir.Equals(fileDir))
                .ToArray();
            foreach (var model in modelsToUnload)
            {
                UnloadModuleCommand.Execute(model);
            }
            ModuleStorageViewModel.BuildModulesCommand.Execute(new List<ModuleViewModel>());
        }
    }
}
