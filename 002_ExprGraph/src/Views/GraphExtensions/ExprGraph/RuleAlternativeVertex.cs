/*
 * Operation vertex with tag "RA" and no state of its own.
 */
namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class RuleAlternativeVertex : OperationVertex
    {
        public RuleAlternativeVertex()
            : base()
        {
            Operation = "RA";
        }
    }
}
