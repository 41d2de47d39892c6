using System.Windows;
using System.Windows.Controls;
using FourqlModeler.Views.GraphExtensions;
using GraphX.Controls;

namespace FourqlModeler.Views.GraphExtensions
{
    /// <summary>
    /// The GraphX area over the modeler's graph types (XAML needs a non-generic class).
    /// </summary>
    public class ExtendedGraphArea : GraphArea<ExtendedVertex, ExtendedEdge, ExtendedGraph>
    {
    }
}

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for ExtendedGraphView.xaml: shows BaseGraph once RebuildGraph is called.
    /// </summary>
    public partial class ExtendedGraphView : UserControl
    {
        public ExtendedGraph BaseGraph { get; set; }

        public bool IsGraphInitialized { get; private set; }

        public ExtendedGraphView()
        {
            InitializeComponent();
        }

        public void RebuildGraph()
        {
            GraphArea.GenerateGraph(BaseGraph);
            IsGraphInitialized = true;
        }

        private void RebuildGraph_OnClick(object sender, RoutedEventArgs e)
        {
            RebuildGraph();
        }
    }
}
