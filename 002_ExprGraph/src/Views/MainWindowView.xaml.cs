/*
 * Main window that sets up the docking layout, loads the interpreter's modules at startup and
 * guards closing when modules are unsaved. The constructor creates the tab controller over the
 * central pane and registers the window on the main view model singleton. On load, a helper thread
 * hands work back to the dispatcher, which shows a progress dialog while connecting to the
 * interpreter and fetching, printing and parsing each internal and external module into the module
 * repository and the module storage view model. Cancelling or failing that startup shuts the
 * application down. The remaining methods open module editor tabs and rebuild the single
 * reasoning-order graph tab, each keyed by an identifier string.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.AvalonDock.Layout;
using FourqlModeler.Views;
using FourqlModeler.Views.GraphExtensions.ModuleGraph;
using FourqlModeler.Communication;
using FourqlModeler.ViewModels;
using FourqlModeler.TabControl;
using FourqlModeler.Utility;
using FourqlParser.Parsers;
using FourqlParser.Structures;
using Parago.Windows;
using System.Text;
using FourqlModeler.Communication.Import;

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for MainWindowView.xaml
    /// </summary>
    public partial class MainWindowView : Window, IDisposable
    {
        /// <summary>
        /// Every tab lookup, creation and selection in this window goes through this controller, so
        /// it has to exist before any tab method runs; the constructor guarantees that.
        /// </summary>
        public TabController TabController { get; private set; }

        public MainWindowView()
        {
            InitializeComponent();
            // Created after InitializeComponent because CentralPanel and CentralPane are elements
            // named in XAML, and they are only assigned during that call.
            TabController = new TabController(CentralPanel, CentralPane);

            // Done last so that code reaching the window through the view model finds the tab
            // controller already set.
            MainWindowViewModel.Instance.MainWindowView = this;
        }

        // sets the stage for what the docking panels should look like from the get go
        private void setDockPanelProperties(LayoutAnchorable layout, bool toggleBack = true)
        {
            // With toggleBack false, which both calls in AppLoaded pass, this single toggle
            // decides the state the panel is left in.
            layout.ToggleAutoHide();

            /* 
             * Set the dock size properties
             * Every panel with the same Parent which here is an AchorablePane
             * will have the same size. Only a new Parent will change the size for the remaining panels
             */

            var layoutAnchorablePane = layout.Parent as LayoutAnchorablePane;
            // The size is set only when the parent is a LayoutAnchorablePane; for any other parent
            // the sizing is skipped. The 300-pixel height and width belong to the pane, so every
            // panel in it shares them.
            if (layoutAnchorablePane != null)
            {
                layoutAnchorablePane.DockHeight = new GridLength(300, GridUnitType.Pixel);
                layoutAnchorablePane.DockWidth = new GridLength(300, GridUnitType.Pixel);
            }

            // firstly needs to be pinned to out in the open so the size of the pane can be calculated. Then placed back into autohide mode
            if (toggleBack)
            {
                layout.ToggleAutoHide();
            }
        }


        #region IDisposable Implementation

        // Dispose() calls Dispose(true)
        public void Dispose()
        {
            Dispose(true);
            // tell the GC that the Finalize process no longer needs
            // to be run for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases nothing, so Dispose in practice only suppresses finalization; subclasses can
        /// override it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion

        #region Events

        // Setting up the GUI after everything has finished loading
        private void AppLoaded(object sender, RoutedEventArgs e)
        {
            // Each panel gets exactly one ToggleAutoHide call and keeps the state that results
            // from it.
            setDockPanelProperties(ConsoleLayout, false);
            setDockPanelProperties(ModuleTreeLayout, false);

            // Create and start a thread that will be used to harvest communication
            System.Threading.Thread interpreThread = new System.Threading.Thread(launchInterpreter);

            // Prevents 'Message filter indicated an application is busy' application-wide errors
            interpreThread.SetApartmentState(System.Threading.ApartmentState.STA);
            // launchInterpreter immediately invokes its body on the dispatcher, so this thread
            // lets the Loaded handler return before the startup dialog runs.
            interpreThread.Start();
        }

        /// <summary>
        /// Setting e.Cancel keeps the window open; leaving it unset lets the close go ahead.
        /// </summary>
        private void AppClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Save all module models that are still not saved
            var moduleStorage = Application.Current.Resources["ModuleStorageViewModel"] as ModuleStorageViewModel;
            // Dirty modules are gathered first so the prompt appears only when something is
            // unsaved; with none, the window closes without a dialog.
            var dirtyModuleModels = new List<ModuleViewModel>();

            foreach (var module in moduleStorage.Modules)
            {
                if (module.IsDirty)
                {
                    dirtyModuleModels.Add(module);
                }
            }

            // Handles what needs to be done if there are any dirty files still left
            if (dirtyModuleModels.Count > 0)
            {
                // Yes saves every dirty module, No closes without saving, and Cancel stops the
                // close.
                MessageBoxResult answer = MessageBox.Show("One or more module models might be unsaved. Do you want to save them all?", "Unsaved changes", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                if (answer == MessageBoxResult.Cancel)
                {
                    e.Cancel = true;
                    return;
                }

                if (answer == MessageBoxResult.Yes)
                {
                    // The lambda captures this variable, and it is the only way a save failure
                    // inside the progress dialog reaches the check after Execute returns.
                    string errorMessage = null;

                    ProgressDialog.Execute(Application.Current.MainWindow, "Saving all modules", () =>
                    {
                        try
                        {
                            int count = 0;
                            var command = new Commands.SaveModuleCommand(moduleStorage, false);

                            foreach (var module in dirtyModuleModels)
                            {
                                // count is incremented before it is reported, so with three
                                // modules the label reads 1/3, 2/3 and then 3/3.
                                ProgressDialog.Current.Report("Saving {0}/{1} file ...\nFile name: {2}\nFile dir: {3}", ++count, dirtyModuleModels.Count, module.FileName, module.FileDir);
                                // IsDirty is checked again at save time; a module that is no
                                // longer dirty is still counted in the progress label but is not
                                // saved.
                                if (module.IsDirty)
                                {
                                    command.Execute(module);
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            // The first exception ends the loop, so the modules after it stay
                            // unsaved, and only the message text is kept.
                            errorMessage = exc.Message;
                        }
                    }, ProgressDialogSettings.WithSubLabel);

                    if (errorMessage != null)
                    {
                        MessageBox.Show("Failed to save the 4QL files: " + errorMessage, "Save failed");                        
                        // The close is cancelled on failure so the unsaved modules stay open in
                        // the application.
                        e.Cancel = true;
                    }
                }
            }
        }

        
        #endregion Events

        private void launchInterpreter()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                // Stays null on success; a cancellation or failure sets it, and any non-null value
                // leads to shutdown below.
                string failReason = null;
                ProgressDialogResult result = ProgressDialog.Execute(Application.Current.MainWindow, "Launching Interpreter...", () =>
                {
                    // Every progress message uses the cancellation-check variant, so each report
                    // is also a point where a user's cancel can stop the work.
                    ProgressDialog.Current.ReportWithCancellationCheck("Launching Interpreter...");
                    try
                    {
                        // Start the interpreter
                        ApplicationClient.Instance.connect();
                        ProgressDialog.Current.ReportWithCancellationCheck("Interpreter launched successfully!");

                        // Fetch internal and external modules to show the user and to store
                        ProgressDialog.Current.ReportWithCancellationCheck("Fetching internal and external module names...");
                        // FetchModules already logs a failure to the console and throws, so a
                        // failure here ends up in the catch below.
                        var modules = FetchModules();

                        // Harvest in I/o modules from the interpreter
                        if (modules.Count > 0)
                        {
                            // With zero modules nothing is printed, parsed or stored, and the
                            // startup still counts as successful.
                            ProgressDialog.Current.ReportWithCancellationCheck($"Fetching internal and external module definitions... ({modules.Count} in total)");

                            // For every existing I/O module -> Use harvesting clients to receive content and models
                            int count = 0;
                            // View models are collected locally and added to the storage
                            // collection in one dispatcher call after the loop.
                            var moduleViewModels = new List<ModuleViewModel>();

                            foreach (var module in modules)
                            {
                                ProgressDialog.Current.ReportWithCancellationCheck($"Fetching internal and external module definitions... {module} ({++count}/{modules.Count})");

                                // The printed module text is both parsed here and stored as the
                                // view model's content.
                                var content = ApplicationClient.Instance.PrintModule(module);

                                var parserErrors = new ParserDispatcher.Errors();
                                var programContext = ParserDispatcher.parseProgram(content, parserErrors, null);
                                // A single parser error in any module aborts the whole startup,
                                // which then closes the application.
                                if (parserErrors.ErrorCount > 0)
                                {
                                    throw new Exception($"Internal/External module definitions should not give any parser errors while this one does: {module}");
                                }
                                // The same Program instance becomes both the current and the
                                // loaded program, so the stored module starts out identical to
                                // what was loaded.
                                Program model = ParserDispatcher.toProgram(programContext);

                                #region 'Save'

                                // Set up as ModuleViewModel for storing
                                moduleViewModels.Add(new ModuleViewModel()
                                {
                                    FileName = module + ".4ql",
                                    FileDir = ModuleViewModel.InternalExternalDefinition,
                                    Content = content,
                                    SavedContent = content,
                                    IsDirty = false,
                                    CurrentProgram = model,
                                    LoadedProgram = model
                                });

                                // Every module inside the parsed program is flagged as
                                // internal/external and registered in the repository by its name.
                                foreach (var m in model.Modules)
                                {
                                    // Mark I/O modules
                                    m.IsInternalExternal = true;
                                    ModuleRepository.Instance.Modules.Add(m.Name, m);
                                }

                                #endregion
                            }
                        
                            // The storage view model comes from the application resources, and it
                            // is changed only through the dispatcher.
                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                // Add them to the storage view model collection
                                var moduleStorageViewModel = Application.Current.Resources["ModuleStorageViewModel"] as ModuleStorageViewModel;
                                foreach (var moduleViewModel in moduleViewModels)
                                {
                                    moduleStorageViewModel.Modules.Add(moduleViewModel);
                                }
                            });
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message is shown in the dialog before the exception is rethrown, so
                        // the final result carries the exception as its error.
                        ProgressDialog.Current.ReportWithCancellationCheck($"Exception was thrown while fetching internal and external module definitions: {ex.Message}");
                        throw ex;
                    }

                }, ProgressDialogSettings.WithSubLabelAndCancel);

                // A null result leaves failReason null, and the application keeps running.
                if (result != null)
                {
                    if (result.Cancelled)
                    {
                        // Cancellation is checked before failure, so a cancelled startup is
                        // reported as a cancel rather than as an error.
                        failReason = "was cancelled by the used";
                    }
                    else if (result.OperationFailed)
                    {
                        failReason = result.Error.Message;
                    }
                }

                if (failReason != null)
                {
                    MessageBox.Show($"Interpreter failed to initializ: {failReason} - closing the application.", "Interpreter failed", MessageBoxButton.OK, MessageBoxImage.Hand);
                    // Shutdown is attempted only while an application object still exists.
                    if (Application.Current != null)
                    {
                        Application.Current.Dispatcher.Invoke(() => Application.Current.Shutdown());
                    }
                }
            });
        }


        #region One time commands

        /// <summary>
        /// On success the names are logged to the console one per tab-indented line; for modules A
        /// and B the log reads the header, then "\n\t- A\n\t- B". On failure the same formatted
        /// text is logged and thrown, so the caller's error message already includes the cause.
        /// </summary>
        private IList<string> FetchModules()
        {
            try
            {
                var modulesResult = ApplicationClient.Instance.GetModules();
                var modulePrint = new StringBuilder(@"Modules message indicated those internal and external modules are in the interpreter:");
                foreach (var module in modulesResult)
                {
                    modulePrint.Append("\n\t- ").Append(module);
                }
                MainWindowViewModel.Instance.ConsoleViewModel.SendCommand($"Success of Modules:\n{modulePrint.ToString()}");
                return modulesResult;
            }
            catch (Exception ex)
            {
                var formatted = $"Could not fetch internal and external module names from the interpreter: {ex.Message}";
                MainWindowViewModel.Instance.ConsoleViewModel.SendCommand(formatted);
                throw new Exception(formatted);
            }
        }

        private void AppClosed(object sender, EventArgs e)
        {
        }


        #endregion

        #region Various usage functions

        /// <summary>
        /// The identifier joins FileDir and FileName with no separator added, then appends "#def";
        /// for example, "dir/" and "a.4ql" give "dir/a.4ql#def".
        /// </summary>
        public void OpenModuleEvent(ModuleViewModel moduleViewModel)
        {
            var fileFullPath = moduleViewModel.FileDir + moduleViewModel.FileName;
            var identifier = fileFullPath + "#def";

            // Check whether the file is already explored
            LayoutDocument tab = TabController.GetTab(identifier);
            // An existing tab is reused so each module has one editor open at most, and a new
            // editor view is built only when no tab matches.
            if (tab == null)
            {
                tab = TabController.createTab(identifier, new ModuleEditorView(moduleViewModel));
            }

            TabController.selectTab(tab);
        }

        /// <summary>
        /// Only one graph tab exists at a time: an old tab is closed and replaced with a freshly
        /// built graph rather than being reused.
        /// </summary>
        public void CreateHierarchyGraphFor(ReasoningOrder reasoningOrder, bool showRelationDependency)
        {
            var identifier = $"ReasoningOrder#graph";
            // Check whether the file is already explored
            LayoutDocument oldTab = TabController.GetTab(identifier);
            if (oldTab != null)
            {
                oldTab.Close();
            }

            var graph = new ModuleGraphBuilder().Build(reasoningOrder, showRelationDependency);

            LayoutDocument tab = TabController.createTab(identifier, new ModuleView(graph));
            // The identifier string is also shown as the tab's header.
            tab.ContentId = identifier;
            tab.Title = identifier;

            TabController.selectTab(tab);
        }

        #endregion

        #region getters

        public LayoutDocument GetFocusedTab()
        {
            return TabController.getFocusedTab();
        }

        #endregion
    }
}
