/*
 * Evaluates a logic expression over finite variable domains and returns one row for each
 * assignment of the chosen target variables. The nested visitor collects the variables. Their
 * domains are read from each module's data and intersected. Target and free variables are each
 * expanded into a cartesian product. For every target row, the free rows are searched for the best
 * value by OrPrim, stopping once the maximum is reached, and rows below the minimum value are
 * dropped. The evaluated module is kept in a field that the main Evaluate overload sets and the
 * row evaluators read, and rows are only computed when the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FourQLInterpreter.Reasoning.Explanation;
using FourqlParser.StaticAnalysis;
using FourqlParser.Structures;

namespace FourQLInterpreter.Reasoning
{
    public class Evaluator
    {
        /// <summary>
        /// Set on each call of the five-argument Evaluate; its name selects which module data the
        /// expression evaluators receive.
        /// </summary>
        private Module Module { get; set; }
        public IDictionary<string, ModuleDataWrapper> ModulesData { get; set; }
        /// <summary>
        /// When true, each row is evaluated by ExplainExprEvaluator and carries the explanation of
        /// its best free assignment; otherwise RowExplanation is null.
        /// </summary>
        public bool Explain = false;

        public Evaluator(IDictionary<string, ModuleDataWrapper> modules)
        {
            ModulesData = modules;
        }

        /// Evaluates expression using all the variables that are accesible throught it
        public Result Evaluate(Expression expression)
        {
            // Uses the module stored under the "_queryEntryPoint" key, which must exist in
            // ModulesData, and makes every gathered variable a target.
            return Evaluate(expression, ModulesData["_queryEntryPoint"].Module);
        }

        /// Evaluates expression evaluating only the variables passed in param, all the other variables are assumed to be in their min value
        public Result Evaluate(Expression expression, ICollection<string> targetVariableNames)
        {
            // Runs in the entry-point module with FALSE as the minimum value used by the final row
            // filter.
            return Evaluate(expression, ModulesData["_queryEntryPoint"].Module, targetVariableNames, LogicValue.FALSE);
            
        }

        public Result Evaluate(Expression expression, Module module, 
            ICollection<string> targetVariableNames)
        {
            return Evaluate(expression, module, targetVariableNames, LogicValue.FALSE);
        }

        /// Evaluates expression in the given module, taking all the variables that exist in the expression and its module as target variables
        public Result Evaluate(Expression expression, Module module)
        {
            // The gatherer runs here only for its keys and runs again inside the called overload,
            // so every variable becomes a target and none are free.
            return Evaluate(expression, module, 
                expression.Accept(new VariableGatherer(module, ModulesData))
                          .Keys);
        }

            /// <summary>
            /// Evaluates expression in specific module, evaluating only the variables passed in param, all the other variables are assumed to be in their min value
            /// </summary>
            /// <param name="expression">Expression to be evaluated</param>
            /// <param name="module">In which module</param>
            /// <param name="targetVariableNames">Variables to be evaluated, the rest is taken from the expression.</param>
            /// <param name="minValue">Minimal value of the expression with respect to what variables are generated.</param>
            /// <returns>Result of the evaluation</returns>
        public Result Evaluate(Expression expression, Module module, 
            ICollection<string> targetVariableNames, LogicValue minValue, IDictionary<string, ICollection<VariableRef>> extraVariableRefs = null)
        {
            // ConstructResult and the row evaluators read this field, and because the rows are
            // produced lazily, they read it when the result is enumerated.
            Module = module;

            // When extraVariableRefs is given, the gatherer adds into that same dictionary, so the
            // caller's dictionary is changed and its variables are evaluated along with the
            // expression's.
            var variables = expression.Accept(new VariableGatherer(Module, ModulesData, extraVariableRefs));

            // Each variable maps to the intersection of its domains across the modules it is
            // referenced from.
            IDictionary<string, IEnumerable<ValueHolder>> variablesWithDomain = GatherDomainValues(variables, ModulesData);

            // Names in targetVariableNames that the expression does not use are ignored, and every
            // other gathered variable becomes free.
            var targetVariables = variablesWithDomain.Where(v => targetVariableNames.Contains(v.Key))
                                                     .ToDictionary(v => v.Key, v => v.Value);
            var freeVariables = variablesWithDomain.Where(v => !targetVariableNames.Contains(v.Key))
                                                   .ToDictionary(v => v.Key, v => v.Value);

            // Example: target p with {a,b} and q with {x} give the rows [a,x] and [b,x]. With no
            // free variables, the free table holds one empty row, so each target row is still
            // evaluated once.
            var cartesianTargetVariables = CartesianProduct(targetVariables.Values);
            var freeVariableTable = CartesianProduct(freeVariables.Values);

            // Each row's values follow the order of targetVariables.Keys, and the name/value
            // pairing in EvaluateExpression relies on that order.
            var evaluation = cartesianTargetVariables.Select(tRow => //row = [Value1, Value2, ...]
                 EvaluateExpression(expression, targetVariables.Keys, tRow, freeVariables.Keys, freeVariableTable, minValue)
            ); // Results = [Row1, Row2, ...]

            // Headers list the target columns first and then the free columns, the same order as
            // Row.Values.
            return ConstructResult(evaluation, ConstructHeaders(variables, targetVariables.Keys, freeVariables.Keys), expression, minValue);
        }

        private List<ColumnDescription> ConstructHeaders(IDictionary<string, ICollection<VariableRef>> variables, IEnumerable<string> targetVariableNames, IEnumerable<string> freeVariableNames)
        {
            // A column's type comes from the first reference of its variable only.
            return targetVariableNames.Select(v => new ColumnDescription {Name = v, Type = variables[v].First().DomainType})
                .Concat(freeVariableNames.Select(v => new ColumnDescription {Name = v, Type = variables[v].First().DomainType})).ToList();
        }

        private Result ConstructResult(IEnumerable<Row> evaluation, List<ColumnDescription> headers, Expression expression, LogicValue minValue)
        {
            // Rows whose best value is below minValue are left out, and this filter is deferred
            // like the evaluation itself.
            return new Result
            {
                Module = Module,
                Rows = evaluation.Where(e => e.Value >= minValue),
                Expression = expression,
                ColumnHeaders = headers
            };
        }

        private Row EvaluateExpression(Expression expression, IEnumerable<string> targetVariableNames, IEnumerable<ValueHolder> targetVariableValues,
            IEnumerable<string> freeVariableNames, IEnumerable<IEnumerable<ValueHolder>> freeVariableTable, LogicValue minValue)
        {
            // Starts at the minimum so any free row's result can replace it. If the free table has
            // no rows, the row keeps this minimum, and the empty fallback below leaves Values with
            // the target values only.
            var bestValue = LogicPrim.Min();
            var bestFreeVariableRow = freeVariableTable.FirstOrDefault() ?? new List<ValueHolder>();
            var variableNames = targetVariableNames.Concat(freeVariableNames);
            Explanation.Explanation bestExplanation = null, explanation = null;
            // The row reports the best result over all free assignments, together with the
            // assignment that produced it.
            foreach (var freeVariableRow in freeVariableTable) //freeVariableRow = [Value1, Value2, ...]
            {
                var res = LogicPrim.Min();
                if (Explain)
                {
                    var pair =EvaluateExpressionWithExplanation(expression, variableNames, 
                        targetVariableValues.Concat(freeVariableRow), minValue);
                    res = pair.Item1;
                    explanation = pair.Item2;
                }
                else
                {
                    res = EvaluateExpression(expression, variableNames, 
                        targetVariableValues.Concat(freeVariableRow), minValue);
                    explanation = null;
                }
                // res replaces the current best when OrPrim of the two equals res, and its free
                // row and explanation are kept with it.
                if (LogicPrim.OrPrim(bestValue, res).Equals(res))
                {
                    bestFreeVariableRow = freeVariableRow;
                    bestValue = res;
                    bestExplanation = explanation;
                }
                // Once the maximum is reached, no later row can give a higher value, so the
                // remaining free rows are skipped.
                if (bestValue.Equals(LogicPrim.Max())) break;
            }
            return new Row {Value = bestValue, 
                Values = targetVariableValues.Concat(bestFreeVariableRow).ToList(),
                RowExplanation = bestExplanation};
        }

        private LogicValue EvaluateExpression(Expression expression, IEnumerable<string> variableNames, IEnumerable<ValueHolder> variableValues, LogicValue minValue)
        {
            // Names and values are paired by position, so both sequences must keep the same order:
            // target names first, then free names.
            var evaluator = new ExpressionEvaluator(ModulesData[Module.Name], ModulesData, 
                variableNames.Zip(variableValues, (name, value) => new { name, value })
                             .ToDictionary(x => x.name, x => x.value))
                {
                    MinValue = minValue
                };
                
            return expression.Accept(evaluator);
        }

        /// <summary>
        /// Evaluates expression with explanation
        /// </summary>
        private Tuple<LogicValue, Explanation.Explanation> EvaluateExpressionWithExplanation(Expression expression, IEnumerable<string> variableNames,
            IEnumerable<ValueHolder> variableValues, LogicValue minValue)
        {
            // This evaluator is not given minValue, unlike the plain one, and the explanation is
            // read from it after the expression has been visited.
            var evaluator = new ExplainExprEvaluator(ModulesData[Module.Name], ModulesData,
                variableNames.Zip(variableValues, (name, value) => new {name, value})
                    .ToDictionary(x => x.name, x => x.value));
            var res = expression.Accept(evaluator);
            return new Tuple<LogicValue, Explanation.Explanation>(res, evaluator.GetExplanation(expression));
        }

        public static IDictionary<string, IEnumerable<ValueHolder>> GatherDomainValues(IDictionary<string, ICollection<VariableRef>> variables, IDictionary<string, ModuleDataWrapper> modulesData)
        {
            IDictionary<string, IEnumerable<ValueHolder>> resultVariables = new Dictionary<string, IEnumerable<ValueHolder>>();
            foreach (var v in variables)
            {
                // References in internal-external modules contribute no domain values, and the
                // rest are intersected, for example {1,2,3} and {2,3,4} give {2,3}. Aggregate has
                // no seed, so a variable whose references all lie in such modules throws
                // InvalidOperationException.
                var domainValues = v.Value.Where(r => !r.Module.IsInternalExternal).Select(r => modulesData[r.Module.Name].GetVariableDomainValues(r)).Aggregate((x, y) => x.Intersect(y)).Distinct();
                resultVariables[v.Key] = domainValues;
            }
            return resultVariables;
        }

        /// <summary>
        /// Collects each variable that is not bound by a quantifier, together with all its
        /// references. Everything goes into one shared dictionary, which every visit method
        /// returns.
        /// </summary>
        public class VariableGatherer : Expression.Visitor<IDictionary<string, ICollection<VariableRef>>>
        {
            private Module _currentModule;
            private IDictionary<string, ModuleDataWrapper> _modules;
            private IDictionary<string, ICollection<VariableRef>> _variables = new Dictionary<string, ICollection<VariableRef>>();

            public VariableGatherer(Module module, IDictionary<string, ModuleDataWrapper> modules, IDictionary<string, ICollection<VariableRef>> extraVariableRefs = null) : base()
            {
                _currentModule = module;
                _modules = modules;
                if (extraVariableRefs != null)
                {
                    // The caller's dictionary becomes the accumulator itself, so the gathered
                    // references are added into it.
                    _variables = extraVariableRefs;
                }
            }

            public IDictionary<string, ICollection<VariableRef>> visitLiteral(Literal literal)
            {
                ExprVariableGatherer.findVariablesOfLiteral(_currentModule, literal, _variables);
                return _variables;
            }

            public IDictionary<string, ICollection<VariableRef>> visitNeg(NegExpression negExpr)
            {
                negExpr.Next.Accept(this);
                return _variables;
            }

            public IDictionary<string, ICollection<VariableRef>> visitModule(ModuleExpression moduleExpr)
            {
                // References inside a module expression belong to the named module, which must be
                // a key of _modules. The outer module is restored after the subtree is visited.
                var actualModule = _currentModule;

                _currentModule = _modules[moduleExpr.ModuleName].Module;
                moduleExpr.Next.Accept(this);

                _currentModule = actualModule;
                return _variables;
            }

            public IDictionary<string, ICollection<VariableRef>> visitAnd(AndExpression andExpr)
            {
                foreach (var subExpr in andExpr.Nexts)
                {
                    subExpr.Accept(this);
                }
                return _variables;
            }

            public IDictionary<string, ICollection<VariableRef>> visitOr(OrExpression orExpr)
            {
                foreach (var subExpr in orExpr.Nexts)
                {
                    subExpr.Accept(this);
                }
                return _variables;
            }

            public IDictionary<string, ICollection<VariableRef>> visitQuantifier(QantifierExpression expr)
            {
                // The quantifier body is gathered into a fresh dictionary so its bound variable
                // can be removed before merging, which keeps only the variables left free in the
                // quantifier.
                var parent = _variables;

                _variables = new Dictionary<string, ICollection<VariableRef>>();
                expr.Next.Accept(this);

                if (_variables.ContainsKey(expr.VariableName))
                {
                    _variables.Remove(expr.VariableName);
                }

                foreach (var varSubKV in _variables)
                {
                    if (!parent.ContainsKey(varSubKV.Key))
                    {
                        parent[varSubKV.Key] = varSubKV.Value;
                    }
                    else
                    {
                        // A variable already seen outside the quantifier keeps both sets of
                        // references, joined into a new list.
                        parent[varSubKV.Key] = parent[varSubKV.Key].Concat(varSubKV.Value).ToList();
                    }
                }
                _variables = parent;
                return _variables;
            }

            public IDictionary<string, ICollection<VariableRef>> visitExists(ExistsExpression exExpr)
            {
                return visitQuantifier(exExpr);
            }

            public IDictionary<string, ICollection<VariableRef>> visitAll(AllExpression allExpr)
            {
                return visitQuantifier(allExpr);
            }
        }

        private IEnumerable<IEnumerable<ValueHolder>> CartesianProduct(IEnumerable<IEnumerable<ValueHolder>> sequences)
        {
            // Seeded with one empty sequence, so no input sequences yield one empty row, and any
            // empty input sequence yields no rows. Each step appends one item from the next
            // sequence to every partial row.
            IEnumerable<IEnumerable<ValueHolder>> emptyProduct = new IEnumerable<ValueHolder>[] { Enumerable.Empty<ValueHolder>() };
            return sequences.Aggregate(emptyProduct, (accumulator, sequence) => accumulator.SelectMany(accseq => sequence, (accseq, item) => accseq.Concat(new[] { item })));
        }
    }
}
