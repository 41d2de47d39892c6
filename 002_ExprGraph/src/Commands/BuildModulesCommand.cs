/*
 * Rebuilds the module set behind a progress dialog. It re-parses the given modules, gathers syntax
 * and static-analysis errors of all modules, computes a reasoning order, and loads the modules
 * without erroneous dependencies into the application client through a combined temporary file.
 * The work runs inside the ProgressDialog callback and goes through the UI dispatcher for each
 * step that touches view models or views. Finishing and filtering the reasoning order happen
 * between those steps. UpdateErrorVisuals redraws open editors so their error markers follow the
 * new list, and PrintReasoningOrder writes the dependency graph to the debug console.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using FourqlModeler.Communication;
using FourqlModeler.Communication.Import;
using FourqlModeler.Utility;
using FourqlModeler.ViewModels;
using FourqlModeler.Views;
using FourqlParser.Structures;
using Parago.Windows;
using Xceed.Wpf.AvalonDock.Layout;

namespace FourqlModeler.Commands
{
    class BuildModulesCommand : ICommand
    {
        private ModuleStorageViewModel ModuleStorageViewModel { get; set; }

        public BuildModulesCommand(ModuleStorageViewModel moduleStorageViewModel)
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

        /// <summary>
        /// The parameter must be a collection of module view models; anything else, including null,
        /// makes the command do nothing. Only these modules are re-parsed, but error collection,
        /// ordering and loading cover all modules in storage.
        /// </summary>
        public void Execute(object parameter)
        {
            var changedModules = parameter as ICollection<ModuleViewModel>;
            if (changedModules != null)
            {
                var result = ProgressDialog.Execute(
                    Application.Current.MainWindow,
                    "Initiating module hierarchy build procedure...",
                    () =>
                    {
                        // The error selection is cleared before the error list it refers to is
                        // rebuilt below.
                        ProgressDialog.Current.Report("Clearing error selection...");
                        Application.Current.Dispatcher.Invoke(() => ClearErrorSelection());

                        //parse all modules
                        int index = 0;
                        // index counts parsed files for the progress text, so the second of five
                        // modules shows "Parsing 2/5 file ...".
                        foreach (var moduleViewModel in changedModules)
                        {
                            ProgressDialog.Current.Report("Parsing {0}/{1} file ...\nFile name: {2}\nFile dir: {3}"
                                                          , ++index
                                                          , changedModules.Count
                                                          , moduleViewModel.FileName
                                                          , moduleViewModel.FileDir);
                            // Parsing updates the view model, so it runs on the UI thread through
                            // Dispatcher.Invoke, one module at a time.
                            Application.Current.Dispatcher.Invoke(() => ModuleUtils.updateWithParsedContent(moduleViewModel));
                        }

                        //collect errors
                        ProgressDialog.Current.Report("Checking for semantical errors.");
                        // After updateAndGroupModuleViewModels refreshes all modules, AllErrors is
                        // emptied and refilled from every module, with each module's syntax errors
                        // before its static-analysis errors. Editors are redrawn last so they
                        // paint the new list.
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            ModuleStorageViewModel.AllErrors.Clear();
                            ModuleUtils.updateAndGroupModuleViewModels(ModuleStorageViewModel.Modules);
                            foreach (ModuleViewModel module in ModuleStorageViewModel.Modules)
                            {
                                foreach (ErrorDesc err in module.SyntaxErrors)
                                {
                                    ModuleStorageViewModel.AllErrors.Add(err);
                                }
                                foreach (ErrorDesc err in module.StaticAnalysisErrors)
                                {
                                    ModuleStorageViewModel.AllErrors.Add(err);
                                }
                            }
                            UpdateErrorVisuals();
                        });

                        // Models are added on the UI thread, but Done, which produces the order,
                        // runs back in the dialog's work callback.
                        ReasoningOrderBuilder builder = new ReasoningOrderBuilder();
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            foreach (ModuleViewModel moduleViewModel in ModuleStorageViewModel.Modules)
                            {
                                builder.AddModel(moduleViewModel);
                            }
                        });
                        ReasoningOrder reasoningOrder = builder.Done();

                        // Collects the names of modules from programs marked IsInternalExternal.
                        // These are kept out of the temporary file below but stay in the
                        // repository.
                        ISet<string> internalExternalModules = new HashSet<string>();
                        foreach (var ms in ModuleStorageViewModel.Modules.Where(ms => ms.IsInternalExternal))
                        {
                            foreach (Module m in ms.CurrentProgram.Modules)
                            {
                                internalExternalModules.Add(m.Name);
                            }
                        }

                        // Only modules whose node reports no erroneous dependencies are loadable.
                        // They are keyed by module name, so two nodes with the same module name
                        // would make ToDictionary throw.
                        var loadableModules= reasoningOrder.ModuleNodes.Where(entry => !entry.Value.ErroneousDependencies)
                                           .ToDictionary(entry => entry.Value.Module.Name,
                                                         entry => entry.Value.Module);

                        Application.Current.Dispatcher.Invoke(() =>
                        {

                            // The combined file temp.4ql is a path relative to the process's
                            // current directory. The client's modules are cleared and reloaded
                            // from its full path, and then the repository receives every loadable
                            // module, including the internal-external ones.
                            new ModuleReader().createCombinedModuleFile("temp.4ql", loadableModules.Where(module=>!internalExternalModules.Contains(module.Key))
                                                                                 .ToDictionary(entry => entry.Key,
                                                                                               entry => entry.Value));
                            
                            ApplicationClient.Instance.ClearModules();
                            ApplicationClient.Instance.LoadModules(System.IO.Path.GetFullPath("temp.4ql"));
                            ModuleRepository.Instance.Modules = loadableModules;
                        });
                    },
                    ProgressDialogSettings.WithSubLabel);
                // On failure the message shows the captured exception's message or, when there is
                // none, the dialog's Result value.
                if (result.OperationFailed)
                {
                    MessageBox.Show("Failed to parse and load the 4QL files: " + (result.Error != null ? result.Error.Message : result.Result), "Parse failed");
                }
            }
        }

        private void ClearErrorSelection()
        {
            ModuleStorageViewModel.SelectedError = null;
        }

        /// <summary>
        /// Finds each module's editor tab by the key directory plus file name plus "#def". Closed
        /// tabs and tabs not holding a ModuleEditorView are skipped, and open editors are redrawn
        /// and invalidated so their error highlighting repaints.
        /// </summary>
        private void UpdateErrorVisuals()
        {
            foreach (ModuleViewModel viewModel in ModuleStorageViewModel.Modules)
            {
                LayoutDocument tab = MainWindowViewModel.Instance.MainWindowView.TabController.GetTab(viewModel.FileDir + viewModel.FileName + "#def");
                if (tab != null)
                {
                    ModuleEditorView editor = tab.Content as ModuleEditorView;
                    if (editor != null)
                    {
                        editor.EditorBox.TextArea.TextView.Redraw();
                        editor.EditorBox.TextArea.TextView.InvalidateVisual();
                    }
                }
            }
        }

        /// <summary>
        /// Writes duplicate module groups with each copy's path. Then, for each module node, it
        /// writes the source location, error state, group and error lists, followed by its
        /// dependencies, its invalid dependencies with whether each name is duplicated, and the
        /// modules that depend on it.
        /// </summary>
        private void PrintReasoningOrder(ReasoningOrder reasoningOrder)
        {
            MainWindowViewModel.Instance.ConsoleViewModel.SendDebugCommand("REASONING ORDER:");
            foreach (var entry in reasoningOrder.DuplicatedModules)
            {

                MainWindowViewModel.Instance.ConsoleViewModel.SendDebugCommand(string.Format("  DUPLICATES OF {0}:", entry.Key));
                
                foreach (var val in entry.Value)
                {
                    MainWindowViewModel.Instance.ConsoleViewModel.SendDebugCommand(string.Format("    DUP: {0}{1}",
                                                                                               val.FileDir,
                                                                                               val.FileName));
                }
            }
            foreach (var entry in reasoningOrder.ModuleNodes)
            {
                // ModuleErrors prints null when the module name has no entry in
                // ModuleStaticAnalysisErrors.
                MainWindowViewModel.Instance.ConsoleViewModel.SendDebugCommand(string.Format("  MODULE {0} ({1}{2}@{3}:{4}):\n   @Erroneous={5},\n   @Group={6},\n   @SyntaxErrors={7},\n   @Errors={8},\n   @ModuleErrors={9}",
                                                                                           entry.Key,
                                                                                           entry.Value.ModuleViewModel.FileDir,
                                                                                           entry.Value.ModuleViewModel.FileName,
                                                                                           entry.Value.Module.startLine(),
                                                                                           entry.Value.Module.startColumn(),
                                                                                           entry.Value.ErroneousDependencies,
                                                                                           entry.Value.Group,
                                                                                           entry.Value.ModuleViewModel.SyntaxErrors,
                                                                                           entry.Value.ModuleViewModel.StaticAnalysisErrors,
                                                                                           entry.Value.ModuleViewModel.ModuleStaticAnalysisErrors.ContainsKey(entry.Key)
                                                                                           ? entry.Value.ModuleViewModel.ModuleStaticAnalysisErrors[entry.Key]
                                                                                           : null));
                foreach (var dependency in entry.Value.DependsOn)
                {
                    MainWindowViewModel.Instance.ConsoleViewModel.SendDebugCommand(string.Format("\n    #DependsOn={0}",dependency.Key.Module.Name));
                }
                foreach (var dependency in entry.Value.DependsOnInvalid)
                {
                    MainWindowViewModel.Instance.ConsoleViewModel.SendDebugCommand(string.Format("\n    #DependsOnInvalid={0}, Duplicate={1}", dependency, reasoningOrder.DuplicatedModules.ContainsKey(dependency.Key)));
                }
                foreach (var dependency in entry.Value.IsDependencyOf)
                {
                    MainWindowViewModel.Instance.ConsoleViewModel.SendDebugCommand(string.Format("\n    #IsDependencyOf={0}", dependency.Module.Name));
                }
            }
        }
    }
}
