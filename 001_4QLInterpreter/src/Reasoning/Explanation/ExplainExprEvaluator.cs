/*
 * Evaluates a 4QL expression while recording, for each exists or all node, its final logic value
 * and one deciding binding of its variable, then turns that record into an Explanation. The
 * overridden visitExists and visitAll fill two dictionaries keyed by quantifier node, and
 * GetExplanation hands them to ExplanationLiteralValueSetter, which walks the expression again
 * with those bindings. The expression must be evaluated with this instance before GetExplanation
 * is called, because only the visits fill the dictionaries.
 */
using FourqlParser.Structures;
using System.Collections.Generic;

namespace FourQLInterpreter.Reasoning.Explanation
{
    public class ExplainExprEvaluator : ExpressionEvaluator
    {
        private Explanation ResultExplanation;
        /// <summary>
        /// Once set, GetExplanation returns the cached explanation without walking the expression
        /// again, even when given a different expression.
        /// </summary>
        private bool finished;

        /// <summary>
        /// The visits replace these dictionaries with fresh copies rather than editing them in
        /// place, so only the references held at the end of evaluation are complete.
        /// </summary>
        private IDictionary<QantifierExpression, ValueHolder> quantifierVariables;
        private IDictionary<QantifierExpression, LogicValue?> quantifierValues;

        public ExplainExprEvaluator(ModuleDataWrapper startingModule, IDictionary<string, ModuleDataWrapper> modules, IDictionary<string, ValueHolder> variableValues)
            : base(startingModule, modules, variableValues)
        {
            this.ResultExplanation = new Explanation();
            this.quantifierValues = new Dictionary<QantifierExpression, LogicValue?>();
            this.quantifierVariables = new Dictionary<QantifierExpression, ValueHolder>();
            this.Optimize = false;
        }

        public Explanation GetExplanation(Expression expr)
        {
            if (!finished)
            {
                FillExplanation(expr);
            }

            return ResultExplanation;
        }

        private Explanation FillExplanation(Expression expr)
        {
            // The setter takes the current dictionary references, so it must be built after
            // evaluation has finished replacing them.
            expr.Accept(new ExplanationLiteralValueSetter(_currentModule, ModulesData, VariableValues.GetFirst(), this.ResultExplanation, this.quantifierValues, this.quantifierVariables));
            finished = true;
            return ResultExplanation;
        }
        public override LogicValue visitExists(ExistsExpression exExpr)
        {
            var variables = GetVariableValuesForQuantifier(exExpr);
            var resValue = LogicValue.FALSE;

            ValueHolder lastTrueValue = null;
            // Snapshots of the nested quantifier results, kept so they can be rolled back to the
            // state seen at the deciding binding.
            var lastQuantifierValues = new Dictionary<QantifierExpression, LogicValue?>(quantifierValues);
            var lastQuantifierVariables = new Dictionary<QantifierExpression, ValueHolder>(quantifierVariables);

            var oldLogicValue = resValue;

            VariableValues.PushNewEnv();
            foreach (ValueHolder value in variables)
            {
                VariableValues.Set(exExpr.VariableName, value);
                resValue = Logic.Or(resValue, exExpr.Next.Accept(this));
                // The first pass is always taken because lastTrueValue is still null; after that,
                // a binding is taken only when the disjunction rises. For example, with bindings a
                // and b where Next gives UNKNOWN and then TRUE, a is taken first, then b raises
                // the result to TRUE, becomes the witness, and the loop stops.
                if (resValue > oldLogicValue || lastTrueValue == null)
                {
                    lastQuantifierValues = new Dictionary<QantifierExpression, LogicValue?>(quantifierValues);
                    lastQuantifierVariables = new Dictionary<QantifierExpression, ValueHolder>(quantifierVariables);
                    lastTrueValue = value;
                    oldLogicValue = resValue;
                }
                if (resValue.Equals(LogicValue.TRUE))
                {
                    break;
                }
            }

            // Nested entries now describe the witness's pass rather than the last pass tried. With
            // no bindings, the result stays FALSE and the witness is null.
            quantifierValues = lastQuantifierValues;
            quantifierVariables = lastQuantifierVariables;

            quantifierValues[exExpr] = resValue;
            quantifierVariables[exExpr] = lastTrueValue;

            VariableValues.PopEnv();
            return resValue;
        }

        public override LogicValue visitAll(AllExpression allExpr)
        {
            var variables = GetVariableValuesForQuantifier(allExpr);
            VariableValues.PushNewEnv();
            var resValue = LogicValue.TRUE;

            ValueHolder lastFalseValue = null;
            var lastQuantifierValues = new Dictionary<QantifierExpression, LogicValue?>(quantifierValues);
            var lastQuantifierVariables = new Dictionary<QantifierExpression, ValueHolder>(quantifierVariables);

            var oldLogicValue = resValue;
            
            foreach (ValueHolder value in variables)
            {
                VariableValues.Set(allExpr.VariableName, value);
                resValue = Logic.And(resValue, allExpr.Next.Accept(this));
                // This mirrors visitExists: a binding is taken on the first pass or when the
                // conjunction drops, so the recorded value is a counterexample. With no bindings,
                // the result is TRUE and the witness is null.
                if (resValue < oldLogicValue || lastFalseValue == null)
                {
                    lastQuantifierValues = new Dictionary<QantifierExpression, LogicValue?>(quantifierValues);
                    lastQuantifierVariables = new Dictionary<QantifierExpression, ValueHolder>(quantifierVariables);

                    lastFalseValue = value;
                    oldLogicValue = resValue; 
                }
                if (resValue.Equals(LogicValue.FALSE))
                {
                    break;
                }
            }

            quantifierValues = lastQuantifierValues;
            quantifierVariables = lastQuantifierVariables;

            quantifierValues[allExpr] = resValue;
            quantifierVariables[allExpr] = lastFalseValue;

            VariableValues.PopEnv();
            return resValue;
        }
    }

}
