/*
 * Runs an expression typed into a console text box. Execute hands the box's text to ExecuteExpr,
 * which works in stages. It rejects blank text and stops on parser errors. Inside a progress
 * dialog it builds the expression and checks it against every loaded module, then executes it,
 * writes the result to the console and opens a result tab. Failures inside the dialog are stored
 * in two shared locals and shown only after the dialog returns. The boolean result tells Execute
 * whether to clear the box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FourqlModeler.Calculcations;
using FourqlModeler.Communication.Import;
using FourqlModeler.Utility;
using FourqlModeler.ViewModels;
using FourqlModeler.Views;
using FourqlParser.Parsers;
using static FourqlParser.Parsers.ModuleParser;
using FourQLInterpreter.Exceptions;
using FourqlParser.Structures;
using Parago.Windows;
using Expression = FourqlParser.Structures.Expression;

namespace FourqlModeler.Commands.Console
{
    internal class ExecuteExpressionCommand : ICommand
    {
        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Forwarding to CommandManager.RequerySuggested lets WPF re-query CanExecute on its usual
        /// triggers, without the command raising the event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            // Any parameter that is not a TextBox makes Execute do nothing.
            var textBox = parameter as TextBox;
            if (textBox != null)
            {
                try
                {
                    // The text is cleared only on success, so a failed expression stays in the box
                    // to be edited. An exception thrown out of ExecuteExpr still clears it before
                    // being rethrown.
                    if (ExecuteExpr(textBox.Text))
                    {
                        textBox.Text = "";
                    }
                }
                catch (Exception e)
                {
                    textBox.Text = "";
                    throw e;
                }
            }
        }

        /// <summary>
        /// Returns false on blank input, on parser errors or on any exception caught during
        /// checking or execution. Returns true only when every stage passes, including tab
        /// creation.
        /// </summary>
        public static bool ExecuteExpr(string strExpr)
        {
            if (string.IsNullOrWhiteSpace(strExpr))
            {
                MessageBox.Show("Expressions cannot be empty.", "Empty expression", MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // parseExpr fills this collector. Any nonzero ErrorCount stops here, before the
            // progress dialog is opened.
            var errors = new ParserDispatcher.Errors();
            ExpressionRuleContext exprContext = ParserDispatcher.parseExpr(strExpr, errors);
            if (errors.ErrorCount > 0)
            {
                MessageBox.Show(errors.ToString(), "Parser error", MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // The dialog lambda assigns these locals and they are read after
            // ProgressDialog.Execute returns. A non-null errorMessage is the only failure signal
            // from inside the dialog.
            string errorMessage = null;
            string errorHeader = null;
            ProgressDialog.Execute(Application.Current.MainWindow,
                "Executing the expression...", () =>
                {
                    try
                    {
                        ProgressDialog.Current.ReportWithCancellationCheck("Checking the expression...");
                        Expression expr = ParserDispatcher.toExpr(exprContext);
                        // Checks the expression against the values of ModuleRepository's module
                        // dictionary. An exception here reaches the outer catch and is reported as
                        // "Static analysis error".
                        ParserDispatcher.checkExpr(expr, ModuleRepository.Instance.Modules.Values, null);

                        // Anything thrown from here on is caught by this inner block and labelled
                        // "Rule error". The outer label therefore only covers building and
                        // checking the expression and the first progress report.
                        try
                        {
                            MainWindowViewModel.Instance.ConsoleViewModel.SendCommand("Executing: " + strExpr);

                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                ProgressDialog.Current.ReportWithCancellationCheck("Executing the expression...");
                            });
                            // The executor receives the original string rather than the checked
                            // expr, the whole module dictionary and an empty LogicValue array.
                            Calculcations.Result result = new CalcExprExecutor().Execute(strExpr,
                                null, ModuleRepository.Instance.Modules, new LogicValue[0]);

                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                MainWindowViewModel.Instance.ConsoleViewModel.SendCommand(
                                    "Final result is=\n" + result);
                            });

                            // The tab key is the expression text, a '#' and the current long time
                            // string, so running the same expression again at a later time opens a
                            // separate tab.
                            var tab = strExpr + "#" + DateTime.Now.ToLongTimeString();
                            ProgressDialog.Current.ReportWithCancellationCheck(
                                "Creating a result tab for the expression...");
                                Application.Current.Dispatcher.Invoke(() =>
                                {
                                    // createTab and selectTab use the same key, so the new result
                                    // tab is the one brought to the front.
                                    MainWindowViewModel.Instance.MainWindowView.TabController.createTab(
                                    tab,
                                    new ResultView(result, expr, null));

                                    MainWindowViewModel.Instance.MainWindowView.TabController.selectTab(
                                        tab);
                                }
                            );
                        }
                        catch (Exception e)
                        {
                            errorHeader = "Rule error";
                            errorMessage = e.GetMessagesWithInners();
                        }
                    }
                    catch (Exception e)
                    {
                        errorHeader = "Static analysis error";
                        errorMessage = e.GetMessagesWithInners();
                    }
                }, ProgressDialogSettings.WithSubLabelAndCancel);

            // errorHeader is set together with errorMessage, so it is never null here.
            if (errorMessage != null)
            {
                MessageBox.Show(errorMessage, errorHeader, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }
    }
}
