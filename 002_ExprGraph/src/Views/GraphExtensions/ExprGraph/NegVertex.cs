/*
 * Graph vertex for a negation, holding the negated child value.
 */
using GraphX;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class NegVertex : OperationVertex
    {
        public NegVertex()
            :base()
        {
            Operation = "N";
        }
    }
}
