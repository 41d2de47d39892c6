/*
 * Creates an empty ExtendedGraph and walks the expression with a walker given the module name,
 * that graph and the explanation; the walk's return value is discarded, so the walker fills the
 * graph it was handed.
 */
using FourQLInterpreter.Reasoning.Explanation;
using FourqlParser.Structures;
using GraphX.Controls.Models;
using QuikGraph;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class ExprGraphBuilder
    {
        public static ExtendedGraph Build(Expression expr, string execModule, Explanation explanation)
        {
            ExtendedGraph graph = new ExtendedGraph();
            expr.Accept(new ExprWalker(execModule, graph, explanation));

            return graph;
        }
    }
}
