/*
 * Returns a DataGrid to a flat list by clearing every group description on its default view. It
 * also restores the Description column if an earlier grouping removed it.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace FourqlModeler.Commands.ErrorGrouping
{
    class RemoveGroupingCommand : ICommand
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
            var grid = parameter as DataGrid;
            if (grid != null)
            {
                var view = CollectionViewSource.GetDefaultView(grid.ItemsSource);
                if (view != null)
                {
                    view.GroupDescriptions.Clear();
                }

                // The header check keeps this idempotent: running the command twice still leaves
                // only one Description column.
                if (grid.Columns.Where(col => col.Header.Equals("Description")).Count() == 0)
                {
                    grid.Columns.Add(new DataGridTextColumn
                    {
                        Header = "Description",
                        Width = new DataGridLength(1, DataGridLengthUnitType.Star),
                        Binding = new Binding("Description")
                    });
                }
            }
        }
    }
}
