/*
 * Shows a module graph and gives each module entry vertex a context menu that opens either the
 * module's WSM graph or its WSM history in a main-window tab. Both menu actions look up the
 * clicked vertex's name in the ModuleRepository singleton, and stop after a message if the name is
 * not there. The WSM graph is built inside a progress dialog: the WSM data first, then the graph
 * from it. A tab with the same identifier is closed before the new one opens.
 */
using System.Windows;
using System.Windows.Controls;
using FourqlModeler.Communication;
using FourqlModeler.Communication.Import;
using FourqlModeler.ViewModels;
using FourqlModeler.Views.GraphExtensions;
using FourqlModeler.Views.GraphExtensions.ModuleGraph;
using FourqlModeler.Views.GraphExtensions.WSMGraph;
using FourqlParser.Structures;
using GraphX.Controls;
using Parago.Windows;

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for ModuleView.xaml: the module graph; a loaded module's vertex opens its WSM graph and WSM history.
    /// </summary>
    public partial class ModuleView : UserControl
    {
        public ModuleView(ExtendedGraph graph)
        {
            InitializeComponent();

            this.ModuleGraphView.BaseGraph = graph;
            this.ModuleGraphView.GraphArea.PostContextMenuFill += CreateModuleContextMenu;
            this.ModuleGraphView.RebuildGraph();
        }

        private void CreateModuleContextMenu(VertexControl vertexControl)
        {
            // This is an exact type check, so subclasses of ModuleEntryVertex get no menu. A
            // module found in the repository and marked IsInternalExternal gets none either. A
            // name that is not found still gets the menu, and LoadedModuleOf reports it when an
            // item is clicked.
            if (vertexControl.Vertex.GetType() != typeof(ModuleEntryVertex)) return;
            Module module;
            if (ModuleRepository.Instance.Modules.TryGetValue(((ModuleEntryVertex)vertexControl.Vertex).Name, out module) && module.IsInternalExternal) return;

            var wsmItem = new MenuItem { Header = "Open WSM graph...", DataContext = vertexControl };
            wsmItem.Click += OpenWsmMeldRuleVertices;
            var historyItem = new MenuItem { Header = "Open WSM history...", DataContext = vertexControl };
            historyItem.Click += OpenWsmHistory;
            vertexControl.ContextMenu = new ContextMenu();
            vertexControl.ContextMenu.Items.Add(wsmItem);
            vertexControl.ContextMenu.Items.Add(historyItem);
        }

        // sender: a menu item of a module vertex (also as kept by HistoryView)
        public void OpenWsmMeldRuleVertices(object sender, RoutedEventArgs e)
        {
            Module module = LoadedModuleOf(sender);
            if (module == null) return;

            WsmData wsmData = null;
            ExtendedGraph graph = null;
            // Both builds run in the dialog's action and pass their results out through the
            // captured locals. WsmGraphBuilder takes the WsmData, so that must be built first.
            var result = ProgressDialog.Execute(Application.Current.MainWindow, "Building the WSM graph...", () =>
            {
                wsmData = WsmDataBuilder.Build(module);
                graph = WsmGraphBuilder.Build(module, wsmData, true);
            });

            // On failure no tab is opened, and any existing one is left as it is.
            if (result.OperationFailed)
            {
                MessageBox.Show("Failed to build the WSM graph: " + result.Error.Message, "WSM graph failed to build");
                return;
            }
            OpenTab(module.Name + "#wsm", new WsmView(wsmData, graph));
        }

        private void OpenWsmHistory(object sender, RoutedEventArgs e)
        {
            Module module = LoadedModuleOf(sender);
            if (module != null)
            {
                OpenTab(module.Name + "#history", new HistoryView(ApplicationClient.Instance.InterpreterInstance.GetWSMHistory(module.Name), sender, this));
            }
        }

        private static Module LoadedModuleOf(object sender)
        {
            // This assumes the sender is a FrameworkElement whose DataContext is a VertexControl
            // holding a ModuleEntryVertex, as the menu items are built. Any other sender makes a
            // cast throw.
            var vertex = (ModuleEntryVertex)((VertexControl)((FrameworkElement)sender).DataContext).Vertex;
            Module module;
            // When the name is missing, TryGetValue leaves module null, so callers get null after
            // the message and do nothing.
            if (!ModuleRepository.Instance.Modules.TryGetValue(vertex.Name, out module))
            {
                MessageBox.Show($"The module {vertex.Name} is not loaded into the interpreter: build it first.", "Module not loaded");
            }
            return module;
        }

        private static void OpenTab(string identifier, object content)
        {
            var tabController = MainWindowViewModel.Instance.MainWindowView.TabController;
            // Closing the old tab first means a second open replaces it with fresh content rather
            // than adding a duplicate tab.
            var tab = tabController.GetTab(identifier);
            if (tab != null)
            {
                tab.Close();
            }
            tabController.selectTab(tabController.createTab(identifier, content));
        }
    }
}
