/*
 * Loads 4QL module files picked in an open-files dialog into the shared module storage, inside a
 * progress dialog. Each picked file is matched against the loaded modules by file name and
 * directory. Files not loaded yet become new ModuleViewModels, which are added to storage on the
 * UI thread and then built. Every picked file, new or already loaded, is then opened in a tab
 * through the main window. A load error stops the command before anything is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FourqlModeler.ViewModels;
using Parago.Windows;
using System.Windows;
using System.Windows.Input;
using FourqlModeler.Dialogs;
using FourqlModeler.Utility;

namespace FourqlModeler.Commands
{
    public class LoadModulesCommand : ICommand
    {
        /// <summary>
        /// Shared storage whose Modules collection is read here to find duplicates and extended
        /// with the new modules.
        /// </summary>
        private ModuleStorageViewModel ModuleStorageViewModel { get; set; }

        public LoadModulesCommand(ModuleStorageViewModel moduleStorageViewModel)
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
            string errorMessage = null;
            // The key's sign records what the loop found for each file. A positive key marks a new
            // module and a negative key marks one that was already loaded. For example, if three
            // files are picked and only the second is already loaded, the keys are 1, -2 and 3.
            var parsedModules = new Dictionary<int, ModuleViewModel>();

            var result = ProgressDialog.Execute(Application.Current.MainWindow, "Loading modules", () =>
            {
                try
                {
                    ProgressDialog.Current.Report("Waiting for files to load...");
                    // Keys are the file paths and values are the file contents, as the loop below
                    // uses them.
                    var filesContent = FileDialogs.OpenFilesWithDialog();

                    // Cancelling the dialog or picking nothing leaves parsedModules empty, so
                    // neither the build nor the tab opening below runs.
                    if (filesContent.Count == 0)
                    {
                        return;
                    }

                    int index = 0;
                    foreach (var entry in filesContent)
                    {
                        var fileName = Path.GetFileName(entry.Key);
                        var fileDir = Path.GetDirectoryName(entry.Key);
                        // Stored FileDir values end in a separator, so FileDir + FileName forms
                        // the full path and the equality check below matches modules added by
                        // other commands.
                        if (!fileDir.EndsWith("\\") && !fileDir.EndsWith("/"))
                        {
                            fileDir = fileDir + "\\";
                        }
                        ModuleViewModel moduleViewModel = null;
                        // The match is an exact, case-sensitive string comparison on both parts of
                        // the path.
                        foreach (var module in ModuleStorageViewModel.Modules)
                        {
                            if (module.FileName.Equals(fileName) && module.FileDir.Equals(fileDir))
                            {
                                moduleViewModel = module;
                                break;
                            }
                        }

                        // The index is incremented before use, so keys start at 1 and zero is
                        // never used, which keeps the sign test unambiguous.
                        index++;
                        if (moduleViewModel == null)
                        {
                            moduleViewModel = new ModuleViewModel
                            {
                                FileName = fileName,
                                FileDir = fileDir,
                                Content = entry.Value,
                                SavedContent = entry.Value,
                                IsDirty = false
                            };
                            parsedModules.Add(index, moduleViewModel);
                        }
                        else
                        {
                            parsedModules.Add(-index, moduleViewModel);
                        }
                    }

                    // Only positive keys, meaning the new modules, are added to storage. The
                    // change goes through the dispatcher so the bound collection is updated on the
                    // UI thread.
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        foreach (var entry in parsedModules.Where(entry => entry.Key > 0))
                        {
                            ModuleStorageViewModel.Modules.Add(entry.Value);
                        }
                    });
                }
                catch (Exception ex)
                {
                    // Only the message is kept. It is shown after the dialog closes, and the early
                    // return below skips the build and the tabs.
                    errorMessage = ex.Message;
                }
            }, ProgressDialogSettings.WithSubLabel);

            if (errorMessage != null)
            {
                MessageBox.Show("Failed to load the 4QL files: " + errorMessage, "Load failed");
                return;
            }

            // The count includes already-loaded files. So even when every file was already loaded,
            // the build runs with an empty list and their tabs are still opened.
            if (parsedModules.Count > 0)
            {
                // Only the newly added modules are passed to the build.
                ModuleStorageViewModel.BuildModulesCommand.Execute(parsedModules.Where(entry => entry.Key > 0).Select(entry => entry.Value).ToList());

                // Show all loaded modules in a separate tab
                result = ProgressDialog.Execute(Application.Current.Windows[0], "Opening loaded modules", () =>
                {
                    // The second argument sets the expected number of tabs to open.
                    ProgressDialog.Current.Report("Opening tabs if requested.", parsedModules.Count);

                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        // Both new and already-loaded modules are opened, so picking a loaded file
                        // brings its tab forward without reloading it.
                        foreach (var moduleViewModel in from entry in parsedModules select entry.Value)
                        {
                            MainWindowViewModel.Instance.MainWindowView.OpenModuleEvent(moduleViewModel);
                        }
                    });
                });

                // The progress dialog's result reports failure either through Error or through its
                // Result text, so both sources are checked.
                if (result.OperationFailed)
                {
                    MessageBox.Show("Failed to open the 4QL files: " + (result.Error != null ? result.Error.Message : result.Result), "Open failed");
                }
            }
        }
    }
}
