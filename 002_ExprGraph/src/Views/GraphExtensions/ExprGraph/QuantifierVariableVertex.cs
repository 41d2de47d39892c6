/*
 * Vertex for the variable chosen by an Exists or All node, built from its parent quantifier vertex
 * and copying the name, domain, chosen value and logic value from it.
 */
using FourqlParser.Structures;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class QuantifierVariableVertex : OperationVertex
    {
        public string VariableName { get; set; }

        public string VariableDomain { get; set; }

        public object VariableValue { get; set; }

        public QuantifierVertex Parent { get; private set; }

        public QuantifierVariableVertex(QuantifierVertex parent)
            : base()
        {
            Operation = "V";
            // Written as module.domain; a null DomainModule leaves a leading dot.
            VariableDomain = parent.DomainModule + "." + parent.VariableDomain;
            VariableName = parent.VariableName;
            // Keeps the raw held value, or null when the quantifier chose none.
            VariableValue = parent.VariableValue == null ? null : parent.VariableValue.Value;
            Pattern = MakePattern(VariableName, parent.DomainModule + "." + parent.VariableDomain, VariableValue);
            Parent = parent;
            LogicValue = parent.LogicValue;
            // Marks this vertex as a variable selection rather than an ordinary node.
            Status = ExtendedVertexStatus.VariableSelection;
        }

        public static string MakePattern(string variableName, string variableDomain, object variableValue)
        {
            // For example x, D.S and 3 give "x:D.S = 3"; a null value prints as "?".
            return variableName + ":" + variableDomain + " = " + (variableValue == null ? "?" : variableValue.ToString());
        }
    }
}
