/*
 * Tells the console view to limit itself to a line count taken from the command parameter.
 */
using System;
using System.Windows.Input;
using FourqlModeler.Views.ViewInterfaces;

namespace FourqlModeler.Commands.Console
{
   public class LimitConsoleToLinesCommand : ICommand
   {
      private IConsoleView Console;

      public LimitConsoleToLinesCommand(IConsoleView console)
      {
         Console = console;
      }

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
         // The parameter is read through ToString and int.Parse, so a non-numeric value throws
         // FormatException, and a null parameter passes 0.
         Console.LimitConsoleToLines(parameter != null ? int.Parse(parameter.ToString()) : 0);
      }
   }
}
