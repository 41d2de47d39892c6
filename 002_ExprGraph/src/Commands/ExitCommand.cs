/*
 * Always-enabled command that closes the application's main window, ignoring its parameter.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace FourqlModeler.Commands
{
    public class ExitCommand : ICommand
    {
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
            Application.Current.MainWindow.Close();
        }
    }
}
