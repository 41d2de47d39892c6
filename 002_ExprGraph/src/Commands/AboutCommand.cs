/*
 * Shows a Yes/No information box describing the application and, if the user answers Yes, opens
 * the project web page. The command is always enabled and ignores its parameter.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Input;

namespace FourqlModeler.Commands
{
    public class AboutCommand : ICommand
    {
        /// <summary>
        /// Forwarding to CommandManager.RequerySuggested lets WPF re-query CanExecute whenever it
        /// re-checks commands. Every command in these files uses this same pattern.
        /// </summary>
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
            MessageBoxResult docMessageBoxResult = MessageBox.Show(
                "This is an educational application developed as a Master's degree project that aims to help with understanding the concept and language better.\n\n" +
                "@Author: Jan Nowak (jan.nowak@students.university.example)\n" +
                "@Author: Anna Kowal (anna.kowal@students.university.example) \n\n" +
                "@Details: For details go to www.4ql.org\n\n" +
                "Would you like to visit the webpage?", "About", MessageBoxButton.YesNo, MessageBoxImage.Information);

            //Specified action for "Yes" - visit 4QL website
            if (docMessageBoxResult == MessageBoxResult.Yes)
            {
                // Given a web address, Process.Start passes it to the shell, which opens it in the
                // default handler.
                Process.Start("http://www.4ql.org");
            }
        }
    }
}
