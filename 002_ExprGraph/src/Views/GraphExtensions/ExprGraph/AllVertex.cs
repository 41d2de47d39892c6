/*
 * Graph vertex for a universal quantifier node, tagged with operation "All".
 */
using GraphX;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class AllVertex : QuantifierVertex
    {
        public AllVertex()
            :base()
        {
            Operation = "All";
        }
    }
}
