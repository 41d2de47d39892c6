/*
 * Marks a TreeViewItem as selected and moves keyboard focus to it. Any other parameter is ignored.
 */
using System.Windows.Controls;
using System.Windows.Input;

namespace FourqlModeler.Commands
{
    public class SelectNodeCommand : ICommand
    {
        public event System.EventHandler CanExecuteChanged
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
            var view = parameter as TreeViewItem;
            if (view != null)
            {
                view.IsSelected = true;
                view.Focus();
            }
        }
    }
}
