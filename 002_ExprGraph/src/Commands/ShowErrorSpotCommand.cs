/*
 * Shows the storage view model's selected error inside the module editor. It opens the error's
 * source module, looks up that module's "#def" tab, scrolls to the start and selects the error
 * span. OffsetOf turns a 1-based line and a 0-based column into a document offset, clamping any
 * position that falls outside the text.
 */
using System.Windows;
using System.Windows.Input;
using FourqlModeler.ViewModels;
using FourqlModeler.Views;
using ICSharpCode.AvalonEdit.Editing;

namespace FourqlModeler.Commands
{
    public class ShowErrorSpotCommand : ICommand
    {
        public ModuleStorageViewModel ModuleStorageViewModel { get; private set; }

        public ShowErrorSpotCommand(ModuleStorageViewModel moduleStorageViewModel)
        {
            ModuleStorageViewModel = moduleStorageViewModel;
        }

        public event System.EventHandler CanExecuteChanged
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
            // The whole body runs through the application dispatcher, so the tab and editor are
            // touched on the UI thread. The error that is selected at that moment is the one
            // shown.
            Application.Current.Dispatcher.Invoke(() =>
            {
                ErrorDesc selectedError = ModuleStorageViewModel.SelectedError;
                if (selectedError != null)
                {
                    ModuleStorageViewModel.OpenModuleCommand.Execute(selectedError.ModelSource);
                    // If no tab is found under FileDir + FileName + "#def", or its content is not
                    // a ModuleEditorView, the module is opened but nothing is scrolled or
                    // selected.
                    var tab = MainWindowViewModel.Instance.MainWindowView.TabController.GetTab(
                        selectedError.ModelSource.FileDir + selectedError.ModelSource.FileName + "#def");
                    if (tab != null)
                    {
                        var editor = tab.Content as ModuleEditorView;
                        if (editor != null)
                        {
                            // OffsetOf adds StartColumn directly to the line's start offset, which
                            // treats it as 0-based, so 1 is added here for ScrollTo.
                            editor.EditorBox.ScrollTo(selectedError.StartLine, selectedError.StartColumn + 1);

                            int startOffset = OffsetOf(selectedError.StartLine, selectedError.StartColumn,
                                editor.EditorBox.TextArea);

                            int endOffset =
                                selectedError.EndLine <= 0 || selectedError.EndColumn < 0
                                    ? OffsetOf(selectedError.StartLine, int.MaxValue, editor.EditorBox.TextArea)
                                    : OffsetOf(selectedError.EndLine, selectedError.EndColumn + 1,
                                        editor.EditorBox.TextArea);

                            editor.EditorBox.Select(startOffset, endOffset - startOffset);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// A line outside 1..LineCount maps to the end of the last line. A column outside
        /// 0..Length-1 maps to the end of the given line, before its line break. Any other position
        /// maps to line offset + column.
        /// </summary>
        public int OffsetOf(int line, int column, TextArea textArea)
        {
            if (line <= 0 || line > textArea.Document.LineCount)
            {
                return textArea.Document.GetLineByNumber(textArea.Document.LineCount).EndOffset;
            }

            var docLine = textArea.Document.GetLineByNumber(line);
            if (column >= 0 && column < docLine.Length)
            {
                return docLine.Offset + column;
            }

            return docLine.EndOffset;
        }
    }
}
