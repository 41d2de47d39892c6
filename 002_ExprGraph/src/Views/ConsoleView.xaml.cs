/*
 * Binds to the shared console view model and wires the Run button, the Enter key in the query box,
 * and the clear and limit buttons. The last two commands get this view through IConsoleView, which
 * Clear and LimitConsoleToLines implement on the shared text.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using FourqlModeler.Commands.Console;
using FourqlModeler.ViewModels;
using FourqlModeler.Views.ViewInterfaces;

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for ConsoleView.xaml: the console text of ConsoleViewModel and a 4QL query box.
    /// </summary>
    public partial class ConsoleView : UserControl, IConsoleView
    {
        private ConsoleViewModel ConsoleViewModel { get; set; }

        public ConsoleView()
        {
            InitializeComponent();
            ConsoleViewModel = MainWindowViewModel.Instance.ConsoleViewModel;
            DataContext = ConsoleViewModel;

            var executeExpressionCommand = new ExecuteExpressionCommand();
            RunButton.Command = executeExpressionCommand;
            // Enter in the query box runs the same command as Run, with the box itself as the
            // parameter.
            QueryBox.InputBindings.Add(new KeyBinding(executeExpressionCommand, Key.Enter, ModifierKeys.None) { CommandParameter = QueryBox });
            ClearButton.Command = new ClearConsoleCommand(this);
            LimitButton.Command = new LimitConsoleToLinesCommand(this);
        }

        public void Clear()
        {
            ConsoleViewModel.Text = "";
        }

        public void LimitConsoleToLines(int lines)
        {
            var allLines = ConsoleViewModel.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // E.g. "a\nb\nc\n" splits into four parts, which is three lines; with lines = 2 one
            // part is skipped, and the result "b\nc\n" keeps its final new line.
            var lineCount = allLines.Length - 1; // the text ends with a new line
            if (lineCount > lines)
            {
                ConsoleViewModel.Text = string.Join(Environment.NewLine, allLines.Skip(lineCount - lines));
            }
        }

        private void ConsoleBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Keeps the newest message in view.
            ConsoleBox.ScrollToEnd();
        }
    }
}
