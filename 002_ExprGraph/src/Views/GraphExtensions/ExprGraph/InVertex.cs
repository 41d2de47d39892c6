/*
 * Graph vertex for a module's in-test comparing a value against listed values.
 */
using GraphX;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class InVertex : OperationVertex
    {
        public InVertex()
            :base()
        {
            Operation = "In";
        }
    }
}
