using System;
using System.Windows.Input;

namespace FourqlModeler.Commands
{
    /// <summary>
    /// On each Execute, opens a new Dialogs.SimpleDialog modally. ShowDialog blocks until the
    /// dialog is closed. The command is always enabled and ignores its parameter.
    /// </summary>
    public class TestRefreshCommand : ICommand
    {
        public TestRefreshCommand()
        {}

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
            var dialog = new Dialogs.SimpleDialog();
            dialog.ShowDialog();
        }
    }
}
