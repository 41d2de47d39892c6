/*
 * Builds the reasoning order of all loaded modules and shows it as a hierarchy graph, inside a
 * progress dialog. Modules are fed to a ReasoningOrderBuilder on the UI thread, the order is
 * computed by Done in the dialog's work, and the graph is created back on the UI thread. The
 * parameter is read as a Boolean and passed on to the graph view. Failures are shown in a message
 * box after the dialog closes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using FourqlModeler.Dialogs;
using FourqlModeler.Utility;
using FourqlModeler.ViewModels;
using Parago.Windows;

namespace FourqlModeler.Commands.Tools
{
    internal class ShowModuleGraphCommand : ICommand
    {
        private ModuleStorageViewModel ModuleStorageViewModel { get; set; }

        public ShowModuleGraphCommand(ModuleStorageViewModel moduleStorageViewModel)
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
            var result = ProgressDialog.Execute(Application.Current.MainWindow, "Building a module graph...", () =>
            {
                ProgressDialog.Current.Report("Building a reasoning order...");
                var reasoningBuilder = new ReasoningOrderBuilder();

                // The Modules collection is read through the dispatcher, so it is enumerated on
                // the UI thread that owns it.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    foreach (var module in ModuleStorageViewModel.Modules)
                    {
                        reasoningBuilder.AddModel(module);
                    }
                });

                // Done is called only after every module has been added, because it produces the
                // order for the whole set.
                var reasoningOrder = reasoningBuilder.Done();

                ProgressDialog.Current.Report("Displaying the reasoning order...");
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // A null parameter means false. Otherwise its text must parse as a Boolean, so
                    // "true" or "False" are accepted and any other text makes Boolean.Parse throw.
                    MainWindowViewModel.Instance.MainWindowView.CreateHierarchyGraphFor(reasoningOrder, parameter != null ? Boolean.Parse(parameter.ToString()) : false);
                });
            },
            ProgressDialogSettings.WithSubLabel);

            // The progress dialog's result reports failure either through Error or through its
            // Result text, so both are checked.
            if (result.OperationFailed)
            {
                MessageBox.Show("Failed to create a module graph: " + (result.Error != null ? result.Error.Message : result.Result), "Module graph failed to create");
            }
        }
    }
}
