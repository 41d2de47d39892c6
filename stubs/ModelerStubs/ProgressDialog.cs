// Stand-in for Parago's ProgressDialog (Parago.Windows, not served here). The modeler's operations touch
// UI collections and windows (through Dispatcher.Invoke, which runs at once on the UI thread) and file
// dialogs, so Execute runs the operation synchronously on the caller's thread; it shows no window and
// writes the label and each report to the trace output. Nothing can be cancelled.
using System;
using System.Diagnostics;
using System.Windows;

namespace Parago.Windows
{
    public class ProgressDialog
    {
        private ProgressDialog()
        {
        }

        /// <summary>The dialog the running operation reports to.</summary>
        public static ProgressDialog Current { get; } = new ProgressDialog();

        /// <summary>Runs the operation now, on this thread; an exception it throws becomes the result's Error.</summary>
        public static ProgressDialogResult Execute(Window owner, string label, Action operation, ProgressDialogSettings settings = null)
        {
            Current.Report(label);
            try
            {
                operation();
                return new ProgressDialogResult(null);
            }
            catch (Exception e)
            {
                Current.Report("Failed: " + e.Message);
                return new ProgressDialogResult(e);
            }
        }

        public void Report(string message) => Trace.WriteLine(message, "Progress");

        public void Report(string format, params object[] args) => Report(string.Format(format, args));

        /// <summary>Reports the message; an operation here is never cancelled, so it goes on.</summary>
        public void ReportWithCancellationCheck(string message) => Report(message);
    }

    public class ProgressDialogResult
    {
        internal ProgressDialogResult(Exception error)
        {
            Error = error;
        }

        public bool Cancelled => false;
        public bool OperationFailed => Error != null;
        public Exception Error { get; }
        public object Result => null;
    }

    /// <summary>The dialog looks of the original (a sub-label, a cancel button); this stand-in shows no dialog.</summary>
    public class ProgressDialogSettings
    {
        public static readonly ProgressDialogSettings WithSubLabel = new ProgressDialogSettings();
        public static readonly ProgressDialogSettings WithSubLabelAndCancel = new ProgressDialogSettings();

        private ProgressDialogSettings()
        {
        }
    }
}
