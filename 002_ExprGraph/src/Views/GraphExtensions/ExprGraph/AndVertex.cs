/*
 * Graph vertex for a conjunction node; ExprWalker fills its pattern and value.
 */
using GraphX;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class AndVertex : OperationVertex
    {
        public AndVertex()
            :base()
        {
            Operation = "A";
        }
    }
}
