using System;
using System.Diagnostics;
using System.Windows;

namespace FourqlModeler.ViewModels
{
    /// <summary>
    /// The text of the console; messages may come from worker threads (inside ProgressDialog).
    /// </summary>
    public class ConsoleViewModel : BaseViewModel
    {
        private string text = "";
        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                RaisePropertyChanged("Text");
            }
        }

        /// <summary>
        /// BeginInvoke queues the append on the UI thread, so worker threads may call this. The
        /// text changes after this method returns, in posting order.
        /// </summary>
        public void SendCommand(string message)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() => Text += message + Environment.NewLine));
        }

        // Debug messages go to the debugger output only
        public void SendDebugCommand(string message)
        {
            Debug.WriteLine(message);
        }
    }
}
