/*
 * Rebuilds every module by passing the storage view model's full module collection to its
 * BuildModulesCommand. It can always run and refreshes its state on WPF's RequerySuggested.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Commands
{
    class BuildAllModulesCommand : ICommand
    {
        private ModuleStorageViewModel ModuleStorageViewModel { get; set; }

        public BuildAllModulesCommand(ModuleStorageViewModel moduleStorageViewModel)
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
            // The build command acts only if Modules is an ICollection of ModuleViewModel;
            // otherwise nothing happens.
            ModuleStorageViewModel.BuildModulesCommand.Execute(ModuleStorageViewModel.Modules);
        }
    }
}
