/*
 * Base for commands that act on module view models. Execute turns whatever parameter it gets into
 * a series of ExecuteOn calls, which subclasses implement. It checks the parameter in a fixed
 * order: a typed collection of view models, then any collection of framework elements whose
 * DataContext is a view model, then a single view model. Any other parameter, including null, does
 * nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Commands
{
    public abstract class ModuleViewModelCommand : ICommand
    {
        protected abstract void ExecuteOn(ModuleViewModel moduleViewModel);

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            // The typed check comes first so that view models in a generic collection are used
            // directly rather than being looked up through a DataContext.
            var moduleViewModels = parameter as ICollection<ModuleViewModel>;
            if (moduleViewModels != null)
            {
                foreach (var moduleViewModel in moduleViewModels)
                {
                    ExecuteOn(moduleViewModel);
                }

                return;
            }

            // This branch covers untyped collections such as a control's selected items, where the
            // entries are views rather than view models.
            var collection = parameter as ICollection;
            if (collection != null)
            {
                foreach (var item in collection)
                {
                    // Items that are not FrameworkElements, or whose DataContext is not a
                    // ModuleViewModel, are skipped without an error.
                    var viewItem = item as FrameworkElement;
                    if (viewItem != null)
                    {
                        var moduleViewModel = viewItem.DataContext as ModuleViewModel;
                        if (moduleViewModel != null)
                        {
                            ExecuteOn(moduleViewModel);
                        }
                    }
                }

                return;
            }

            var moduleViewModelParameter = parameter as ModuleViewModel;
            if (moduleViewModelParameter != null)
            {
                ExecuteOn(moduleViewModelParameter);
                return;
            }
        }
    }
}
