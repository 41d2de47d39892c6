using QuikGraph;

namespace FourqlModeler.Views.GraphExtensions
{
    /// <summary>
    /// The graph behind the modeler's graph views: modules, a module's WSM, an expression's explanation.
    /// </summary>
    public class ExtendedGraph : BidirectionalGraph<ExtendedVertex, ExtendedEdge>
    {
    }
}
