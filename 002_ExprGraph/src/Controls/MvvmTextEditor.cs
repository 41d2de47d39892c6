/*
 * An AvalonEdit text editor that copies its text into a ModuleViewModel data context, underlines
 * that model's syntax and static-analysis errors, and shows an error tooltip on hover. The
 * constructor adds an ErrorColorizer to the text view. The ModuleViewModel setter hands the same
 * model to that colorizer, so the underlines and the hover handler read the same two error lists.
 * Error lines are compared with 1-based editor line numbers and error columns are treated as
 * 0-based. An EndLine of zero or less, or a negative EndColumn, marks a single-point error that
 * runs to the end of its line.
 */
using System;
using System.Linq;
using System.Windows;
using ICSharpCode.AvalonEdit;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Input;
using FourqlModeler.ViewModels;
using ICSharpCode.AvalonEdit.Rendering;
using ICSharpCode.AvalonEdit.Document;
using FourqlModeler.Communication;
using FourqlParser.Structures.Print;
using FourqlModeler.Utility;
using FourqlParser.Structures;

namespace FourqlModeler.Controls
{
    /// <summary>
    /// Called by the text view for each visible line, and does nothing until the editor assigns a
    /// ModuleViewModel.
    /// </summary>
    class ErrorColorizer : DocumentColorizingTransformer
    {
        public ModuleViewModel ModuleViewModel { get; set; }

        protected override void ColorizeLine(ICSharpCode.AvalonEdit.Document.DocumentLine line)
        {
            if (ModuleViewModel == null)
            {
                return;
            }

            // Syntax errors and static-analysis errors get the same decoration, so overlapping
            // ranges look identical.
            foreach (ErrorDesc syntaxError in ModuleViewModel.SyntaxErrors)
            {
                ApplyError(line, syntaxError);
            }

            foreach (ErrorDesc staticAnalysisError in ModuleViewModel.StaticAnalysisErrors)
            {
                ApplyError(line, staticAnalysisError);
            }
        }

        private void ApplyError(ICSharpCode.AvalonEdit.Document.DocumentLine line, ErrorDesc error)
        {
            ApplyError(line, error, (element) =>
            {
                // The pen comes from the application resource "ErrorPen", and the `as` cast leaves
                // it null if that resource is not a Pen.
                TextDecoration td = new TextDecoration { Pen = Application.Current.Resources["ErrorPen"] as Pen, PenThicknessUnit = TextDecorationUnit.FontRecommended };
                TextDecorationCollection tdc = new TextDecorationCollection();
                tdc.Add(td);
                element.TextRunProperties.SetTextDecorations(tdc);
            });
        }

        private void ApplyError(ICSharpCode.AvalonEdit.Document.DocumentLine line, ErrorDesc error, Action<VisualLineElement> applyChanges)
        {
            if (error != null)
            {
                // Errors with a start line below 1 or a negative start column are never drawn.
                if (error.StartLine > 0 && error.StartColumn >= 0)
                {
                    // A single-point error is underlined from its start column to the end of its
                    // start line, and only when that column lies inside the line.
                    if (error.EndLine <= 0 || error.EndColumn < 0)
                    {
                        if (line.LineNumber == error.StartLine)
                        {
                            if (error.StartColumn < line.Length)
                            {
                                ChangeLinePart(line.Offset + error.StartColumn, line.EndOffset, applyChanges);
                            }
                        }
                    }
                    else if (error.StartLine <= line.LineNumber && error.EndLine >= line.LineNumber)
                    {
                        int start = error.StartLine == line.LineNumber ? Math.Min(error.StartColumn, line.Length > 0 ? line.Length - 1 : 0) : 0;
                        int end = error.EndLine == line.LineNumber ? Math.Min(error.EndColumn + 1, line.Length) : line.Length;
                        ChangeLinePart(line.Offset + start, line.Offset + end, applyChanges);
                    }
                }
            }
        }
    }

    public class MvvmTextEditor : TextEditor, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered under the name "Text" with TextEditor as owner. The callback copies a bound
        /// value into the editor only when it differs, so echoes from the editor's own change
        /// notification do not replace the document again.
        /// </summary>
        public static readonly DependencyProperty DocumentTextProperty = DependencyProperty.Register(
            "Text",
            typeof(string),
            typeof(TextEditor),
            new FrameworkPropertyMetadata(string.Empty,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (obj, args) =>
                {
                    TextEditor target = (TextEditor)obj;
                    string newValue = (string)args.NewValue;
                    if (!target.Text.Equals(newValue))
                    {
                        target.Text = newValue;
                    }
                }));

        /// <summary>
        /// Edits are pushed into the data context's Content only when that context is a
        /// ModuleViewModel, and the "Text" notification is raised either way.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            ModuleViewModel moduleViewModel = DataContext as ModuleViewModel;
            if (moduleViewModel != null)
            {
                moduleViewModel.Content = this.Text;
            }

            RaisePropertyChanged("Text");
        }

        #region INotifyPropertyChanged members
        public event PropertyChangedEventHandler PropertyChanged;
        public void RaisePropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion


        private ToolTip ToolTip { get; set; }

        private ModuleViewModel moduleViewModel;
        /// <summary>
        /// Setting this property, not only DataContext, is what lets the colorizer and the hover
        /// tooltip see errors, because the two are assigned independently.
        /// </summary>
        public ModuleViewModel ModuleViewModel { 
            get
            {
                return moduleViewModel;
            }
            set 
            {
                moduleViewModel = value;
                ErrorColorizer.ModuleViewModel = value;
            } 
        }

        private ErrorColorizer ErrorColorizer { get; set; }

        public MvvmTextEditor() : base()
        {
            //generate tooltip
            ToolTip = new ToolTip();

            // initialise error colorizer.
            this.ErrorColorizer = new ErrorColorizer();
            this.TextArea.TextView.LineTransformers.Add(this.ErrorColorizer);


            //set mouse hover events
            MouseHover += new MouseEventHandler(TextEditorMouseHover);
            MouseHoverStopped += new MouseEventHandler(TextEditorMouseHoverStopped);
        }

        //set tooltip properties (position, open, and content
        private void TextEditorMouseHover(object sender, MouseEventArgs e)
        {
            if (ModuleViewModel == null) {
                return;
            }

            // GetPositionFromPoint gives null when the mouse is not over text, and then no tooltip
            // opens.
            var pos = GetPositionFromPoint(e.GetPosition(this));
            if (pos != null)
            {
                int line,column;
                line = pos.Value.Line;
                // The editor column is 1-based, so subtracting one matches the 0-based error
                // columns.
                column = pos.Value.Column - 1;

                // See whether there is a syntax error that is where the cursor is pointing at.
                foreach (ErrorDesc syntaxError in ModuleViewModel.SyntaxErrors)
                {
                    // Syntax errors are checked first, so where ranges overlap the tooltip shows
                    // the syntax error.
                    if (IsInsideError(line, column, syntaxError))
                    {
                        ShowError(pos.Value, syntaxError);
                        e.Handled = true;
                        return;
                    }
                }

                // See whether there is  a static analysis error that is where the cursor is pointing at.
                foreach (ErrorDesc staticAnalysisError in ModuleViewModel.StaticAnalysisErrors)
                {
                    if (IsInsideError(line, column, staticAnalysisError))
                    {
                        ShowError(pos.Value, staticAnalysisError);
                        e.Handled = true;
                        return;
                    }
                }

                // The hover is marked handled even when no error lies under the cursor.
                e.Handled = true;
            }
        }

        private bool IsInsideError(int line, int column, ErrorDesc error)
        {
            // Is this error a single spot?
            if (error.EndLine <= 0 || error.EndColumn < 0)
            {
                // Only test in case we are at the same line.
                return error.StartLine == line && error.StartColumn <= column;
            }

            if (error.StartLine <= line && error.EndLine >= line)
            {
                // Is this the beginning of an error that covers several characters? 
                //   Or is it the end of this error?
                int start = error.StartLine == line ? error.StartColumn : 0;
                int end = error.EndLine == line? error.EndColumn : column;
                return start <= column && end >= column;
            }

            // No error is deployed at this position.
            return false;
        }


        private void ShowError(TextViewPosition pos, ErrorDesc error)
        {
            ToolTip.PlacementTarget = this;
            ToolTip.Content = pos.ToString();
            ToolTip.IsOpen = true;
            // The tooltip ends up showing the error id and description, for example "#12. "
            // followed by the description text.
            ToolTip.Content = String.Format("#{0}. {1}", error.Id, error.Description);
        }


        private void TextEditorMouseHoverStopped(object sender, MouseEventArgs e)
        {
            ToolTip.IsOpen = false;
        }

    }
}
