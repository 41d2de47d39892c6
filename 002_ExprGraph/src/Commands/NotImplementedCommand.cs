using System;
using System.Windows;
using System.Windows.Input;

namespace FourqlModeler.Commands
{
    /// <summary>
    /// Always-enabled command that ignores its parameter and only shows an informational "Not
    /// implemented yet." message box. This lets a control be bound to a command before it has real
    /// behaviour.
    /// </summary>
    public class NotImplementedCommand : ICommand
    {
        public NotImplementedCommand()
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
            MessageBox.Show("Not implemented yet.", "Yet to implement", MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
