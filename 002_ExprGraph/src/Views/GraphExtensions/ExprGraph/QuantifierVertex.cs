/*
 * Base vertex for Exists and All nodes, holding the bound variable, its chosen value and domain,
 * the quantified subexpression and the module it is evaluated in.
 */
using FourqlParser.Structures;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class QuantifierVertex : OperationVertex
    {
        public string VariableName { get; set; }

        public ValueHolder VariableValue { get; set; }

        public string VariableDomain { get; set; }

        public string DomainModule { get; set; }

        public Expression SubExpression { get; set; }

        public string ModuleName { get; set; }

        public QuantifierVertex()
            :base()
        {
            
        }
    }
}
