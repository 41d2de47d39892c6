/*
 * Creates a new module file at a path chosen in a save dialog, registers it in module storage and
 * opens it in a tab. A path that already belongs to a loaded module is refused with a warning. The
 * command parameter, if given, becomes the file's initial content, and only in that case is the
 * new module built right away. Any exception is shown with its inner messages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Input;
using FourqlModeler.Dialogs;
using FourqlModeler.Utility;
using FourQLInterpreter.Exceptions;
using FourqlModeler.ViewModels;

namespace FourqlModeler.Commands
{
    public class NewModuleCommand : ICommand
    {
        private ModuleStorageViewModel ModuleStorageViewModel { get; set; }

        public NewModuleCommand(ModuleStorageViewModel moduleStorageViewModel)
        {
            ModuleStorageViewModel = moduleStorageViewModel;
        }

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
            try
            {
                // A null or empty path means the dialog was cancelled, so nothing is created.
                var filePath = FileDialogs.GetSaveFileWithDialog();
                if (string.IsNullOrEmpty(filePath))
                {
                    return;
                }

                foreach (var module in ModuleStorageViewModel.Modules)
                {
                    // This works because stored FileDir values end in a separator. The comparison
                    // is exact and case-sensitive, so the same file written with different casing
                    // is not detected.
                    var mergedPath = module.FileDir + module.FileName;
                    if (mergedPath.Equals(filePath))
                    {
                        MessageBox.Show(
                            string.Format(
                                "Cannot create a new module file in {0} as the file is loaded into the program memory. Unload it first and then re-try or use another file instead.",
                                filePath), "Cannot create a new module file", MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                        return;
                    }
                }

                // A null parameter creates an empty module file. Any other object is written as
                // its ToString text.
                var content = parameter != null ? parameter.ToString() : "";

                var fileName = Path.GetFileName(filePath);
                var fileDir = Path.GetDirectoryName(filePath);
                // The directory gets the same trailing-separator form used by LoadModulesCommand,
                // so later path comparisons and FileDir + FileName stay consistent.
                if (!fileDir.EndsWith("\\") && !fileDir.EndsWith("/"))
                {
                    fileDir = fileDir + "\\";
                }

                MainWindowViewModel.Instance.ConsoleViewModel.SendDebugCommand(fileName + " " + fileDir);
                // The file is written before the module is added to storage, so a failed write
                // leaves storage unchanged.
                FileDialogs.SaveFile(filePath, content);

                // SavedContent equals Content and IsDirty is false because the file on disk
                // already holds this text.
                ModuleViewModel moduleViewModel = new ModuleViewModel
                {
                    FileName = fileName,
                    FileDir = fileDir,
                    SavedContent = content,
                    Content = content,
                    IsDirty = false
                };
                ModuleStorageViewModel.Modules.Add(moduleViewModel);

                // An empty module is not built. A module given initial content is built at once so
                // its errors appear immediately.
                if (parameter != null)
                {
                    ModuleStorageViewModel.BuildModulesCommand.Execute(new List<ModuleViewModel> { moduleViewModel });
                }

                MainWindowViewModel.Instance.MainWindowView.OpenModuleEvent(moduleViewModel);
            }
            catch (Exception exception)
            {
                MessageBox.Show(ExceptionUtils.GetMessagesWithInners(exception), "Create new error",
                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
