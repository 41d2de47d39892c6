/*
 * Walks an expression a second time to fill an Explanation. Each quantifier variable is bound to
 * the witness recorded by ExplainExprEvaluator, and each literal result and each quantifier's
 * value and binding are appended in traversal order. Quantifiers that have no recorded witness
 * make every literal naming their variable count as UNKNOWN.
 */
using FourqlParser.Structures;
using System.Collections.Generic;
using System.Linq;

namespace FourQLInterpreter.Reasoning.Explanation
{
    internal class ExplanationLiteralValueSetter : ExpressionEvaluator
    {
        /// <summary>
        /// Names of enclosing quantifier variables that have no witness, used as a stack that
        /// follows the nesting.
        /// </summary>
        private IList<string> nullVariables = new List<string>();
        private Explanation _explanation;
        private readonly IDictionary<QantifierExpression, LogicValue?> _quantifierValues;
        private readonly IDictionary<QantifierExpression, ValueHolder> _quantifierVariables;

        public ExplanationLiteralValueSetter(ModuleDataWrapper startingModule, IDictionary<string, ModuleDataWrapper> modulesData, IDictionary<string, ValueHolder> variableValues, 
                    Explanation resultExplanation, IDictionary<QantifierExpression, LogicValue?> quantifierValues, 
                    IDictionary<QantifierExpression, ValueHolder> quantifierVariables) 
            : base(startingModule, modulesData, variableValues)
        {
            _explanation = resultExplanation;
            _quantifierValues = quantifierValues;
            _quantifierVariables = quantifierVariables;
            this.Optimize = false;
        }

        public override LogicValue visitLiteral(Literal literal)
        {
            // This is true only when some string argument of the literal equals one of those
            // names; otherwise FirstOrDefault yields false.
            var nullValue = literal.Values
                .Where(v => v.Type.Equals(DomainType.STRING) && nullVariables.Contains(v.valueAs<string>()))
                .Select(v => true).FirstOrDefault();
            if (nullValue)
            {
                _explanation.LiteralValues.Add(null);
                return LogicValue.UNKNOWN;
            }
            LogicValue res = base.visitLiteral(literal);
            _explanation.LiteralValues.Add(res);
            return res;
        }

        private LogicValue visitQuantifier(QantifierExpression expr)
        {
            ValueHolder varValue = null;
            LogicValue? quantifierValue = null;

            if (_quantifierVariables.ContainsKey(expr))
            {
                varValue = _quantifierVariables[expr];
            }
            if (_quantifierValues.ContainsKey(expr))
            {
                quantifierValue = _quantifierValues[expr];
            }
            // Null is appended when a node has no recorded entry, so list positions still match
            // the order in which quantifiers are visited.
            _explanation.QuantifierValues.Add(quantifierValue);
            _explanation.QuantifierVariables.Add(varValue);

            if (varValue == null)
            {
                nullVariables.Add(expr.VariableName);
            }
            VariableValues.PushNewEnv();
            VariableValues.Set(expr.VariableName, varValue);
            
            var res = expr.Next.Accept(this);

            VariableValues.PopEnv();

            if (varValue == null)
            {
                // Removes the last entry, which is the one this call pushed, since inner calls pop
                // their own entries before returning.
                nullVariables.RemoveAt(nullVariables.Count - 1);

            }
            return res;
        }
        public override LogicValue visitExists(ExistsExpression exExpr)
        {
            return visitQuantifier(exExpr);
        }
        public override LogicValue visitAll(AllExpression allExpr)
        {
            return visitQuantifier(allExpr);
        }
    }
}
