/*
 * Graph vertex for a disjunction; ExprWalker fills its pattern and value.
 */
using GraphX;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class OrVertex : OperationVertex
    {
        public OrVertex()
            :base()
        {
            Operation = "O";
        }
    }
}
