/*
 * Groups a DataGrid's rows by a key that GroupByIdAndDescriptionConverter computes from each whole
 * item, and drops the Description column while that grouping is shown. The other grouping commands
 * add the column back.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using FourqlModeler.Views.ValueConverters;

namespace FourqlModeler.Commands.ErrorGrouping
{
    class ApplyGroupingByIdAndDescCommand : ICommand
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
                // ToList takes a snapshot first, so removing columns does not change the
                // collection that is being enumerated.
                foreach (var column in grid.Columns.Where(col => col.Header.Equals("Description")).ToList())
                {
                    grid.Columns.Remove(column);
                }

                var view = CollectionViewSource.GetDefaultView(grid.ItemsSource);
                // Grouping is applied only when the grid has a default view that supports
                // grouping. Clear replaces any earlier grouping instead of nesting under it.
                if (view != null && view.CanGroup)
                {
                    view.GroupDescriptions.Clear();
                    // An empty property path passes the item itself to the converter, which then
                    // builds the group key.
                    view.GroupDescriptions.Add(
                        new PropertyGroupDescription("", new GroupByIdAndDescriptionConverter()));
                }
            }
        }
    }
}
