/*
 * A modal window that reads a DPI value typed by the user and closes with a true dialog result
 * when OK is pressed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using FourqlModeler.Controls;
using FourqlModeler.Calculcations;

namespace FourqlModeler.Controls
{
    /// <summary>
    ///     Interaction logic for DpiInputDialog.xaml
    /// </summary>
    public partial class DpiInputDialog : Window
    {
        public DpiInputDialog()
		{
            InitializeComponent();
		}

        public double? Dpi
        {
            get
            {
                // Text that does not parse, such as "abc" or an empty box, yields null instead of
                // an exception, while "96" yields 96.0.
                try
                {
                    return double.Parse(this.DpiTextBox.Text);
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

		private void OKButton_Click( object sender, RoutedEventArgs e ) {
        	this.DialogResult = true;
		}

	}
}
