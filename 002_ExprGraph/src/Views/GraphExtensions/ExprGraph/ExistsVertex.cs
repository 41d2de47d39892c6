/*
 * Graph vertex for an Exists quantifier node, tagged with operation "Ex".
 */
using GraphX;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class ExistsVertex : QuantifierVertex
    {
        public ExistsVertex()
            :base()
        {
            Operation = "Ex";
        }
    }
}
