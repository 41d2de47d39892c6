using System;
using System.Windows.Input;

namespace FourqlModeler.Commands.History
{
    /// <summary>
    /// Always disabled: CanExecute returns false, Execute does nothing and CanExecuteChanged is
    /// never raised.
    /// </summary>
    class ShowDetailsCommand : ICommand
    {
        public bool CanExecute(object parameter)
        {
            return false;
        }

        public void Execute(object parameter)
        {
        }

        public event EventHandler CanExecuteChanged;
    }
}
