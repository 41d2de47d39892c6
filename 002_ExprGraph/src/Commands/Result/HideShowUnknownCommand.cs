/*
 * Toggles whether a result CollectionViewSource hides rows whose value is UNKNOWN. FilterUnknown
 * keeps the state between calls. Each Execute flips it and swaps which of the two filter handlers
 * is attached.
 */
using System;
using System.Windows.Data;
using System.Windows.Input;
using FourqlModeler.Calculcations;
using FourqlParser.Structures;

namespace FourqlModeler.Commands.Result
{
    class HideShowUnknownCommand : ICommand
    {
        /// <summary>
        /// Starts false, so the first Execute turns hiding on.
        /// </summary>
        bool FilterUnknown { get; set; }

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
            var view = parameter as CollectionViewSource;
            if (view != null)
            {
                FilterUnknown = !FilterUnknown;
                if (FilterUnknown)
                {
                    // Removing the other handler before adding this one leaves exactly one of the
                    // two attached after each toggle. Removing a handler that is not attached has
                    // no effect, so the first call works too.
                    view.Filter -= NotFilter;
                    view.Filter += Filter;
                }
                else
                {
                    view.Filter -= Filter;
                    view.Filter += NotFilter;
                }
            }
        }

        void Filter(object sender, FilterEventArgs args)
        {
            // Only Row items are judged. For any other item Accepted keeps its default of true and
            // the item stays visible.
            var row = args.Item as Row;
            if (row != null)
            {
                args.Accepted = !(row.Value == LogicValue.UNKNOWN);
            };
        }

        /// <summary>
        /// Accepts every item, which shows all rows again while hiding is off.
        /// </summary>
        void NotFilter(object sender, FilterEventArgs args)
        {
            args.Accepted = true;
        }
    }
}
