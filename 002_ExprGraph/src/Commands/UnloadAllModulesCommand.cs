/*
 * Unloads every module that is not internal/external, then clears the error list and runs one
 * build over an empty list. Each module goes through an UnloadModuleCommand with rebuilding turned
 * off, so the build happens once at the end. Dirty modules still prompt the user, and a cancelled
 * prompt leaves that module loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Commands
{
    public class UnloadAllModulesCommand : ICommand
    {
        private ModuleStorageViewModel ModuleStorageViewModel { get; set; }
        private ICommand UnloadModuleCommand { get; set; }

        public UnloadAllModulesCommand(ModuleStorageViewModel moduleStorageViewModel)
        {
            ModuleStorageViewModel = moduleStorageViewModel;
            // The false argument stops each unload from triggering its own build.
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
            // ToArray takes a snapshot, because each unload removes its module from Modules, and
            // removing items while enumerating the collection would throw.
            var modelsToUnload = ModuleStorageViewModel.Modules.Where(model => !model.IsInternalExternal).ToArray();
            foreach (var model in modelsToUnload)
            {
                UnloadModuleCommand.Execute(model);
            }
            // Errors are cleared even if some modules stayed loaded after a cancelled prompt. The
            // build that follows recomputes the errors for what remains.
            ModuleStorageViewModel.AllErrors.Clear();
            ModuleStorageViewModel.SelectedError = null;
            ModuleStorageViewModel.BuildModulesCommand.Execute(new List<ModuleViewModel>());
        }
    }
}
