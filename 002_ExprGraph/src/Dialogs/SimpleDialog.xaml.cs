/*
 * A window with a command box showing placeholder text and buttons to clear the loaded modules,
 * import a .4ql file, or evaluate the box's text as a rule against the shared module repository. A
 * rule's result is sent to the console as text. Each handler disables the window while it works
 * and enables it again afterwards. Import and rule failures are reported in a message box instead
 * of propagating.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FourqlModeler.Communication;
using FourqlModeler.Communication.Import;
using Microsoft.Win32;

namespace FourqlModeler.Dialogs
{
    /// <summary>
    ///     Interaction logic for SimpleDialog.xaml
    /// </summary>
    public partial class SimpleDialog : Window
    {
        private string DefaultValue { get; set; }

        public SimpleDialog()
        {
            InitializeComponent();
            // The text the box has after InitializeComponent becomes the placeholder value.
            this.DefaultValue = this.CommandBox.Text;
        }

        #region eventhandlers
        /// <summary>
        /// Gaining focus clears the box only while it still shows the placeholder. Losing focus
        /// with an empty box puts the placeholder back.
        /// </summary>
        private void CommandBox_IsKeyboardFocusChanged(
            object sender, DependencyPropertyChangedEventArgs e)
        {
            if ((bool)e.NewValue)
            {
                if (this.DefaultValue.Equals(this.CommandBox.Text))
                {
                    this.CommandBox.Text = string.Empty;
                }
            }
            else
            {
                if (this.CommandBox.Text.Equals(String.Empty))
                {
                    this.CommandBox.Text = this.DefaultValue;
                }
            }
        }

        private void Send_Clear(object sender, RoutedEventArgs e)
        {
            this.IsEnabled = false;
            ApplicationClient.Instance.ClearModules();
            this.IsEnabled = true;
        }

        private void Send_Quit(object sender, RoutedEventArgs e)
        {
            this.IsEnabled = false;
            this.IsEnabled = true;
        }

        private void Send_Import(object sender, RoutedEventArgs e)
        {
            this.IsEnabled = false;
            var dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.DefaultExt = ".4ql";
            dlg.Filter = "4QL modules (.4ql)|*.4ql";

            bool? result = dlg.ShowDialog();

            //to avoid exceptions, exit if no files were selected
            if (!result.HasValue || string.IsNullOrEmpty(dlg.FileName))
            {
                this.IsEnabled = true;
                return;
            }

            ImportExecutor importExecutor = new ImportExecutor();
            try
            {
                // Only exceptions from the import are caught here, and their Message becomes the
                // "Import error" text.
                importExecutor.execute(dlg.FileName, ModuleRepository.Instance.Modules);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Import error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            this.IsEnabled = true;
        }

        private void Send_Rule(object sender, RoutedEventArgs e)
        {
            this.IsEnabled = false;
            try
            {
                // The whole command box text is evaluated, and the result's ToString output is
                // what reaches the console.
                var result = new Calculcations.CalcExprExecutor().Execute(this.CommandBox.Text, null, ModuleRepository.Instance.Modules);

                ViewModels.MainWindowViewModel.Instance.ConsoleViewModel.SendCommand(result.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Rule error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            this.IsEnabled = true;
        }
        #endregion


    }
}
