/*
 * Turns a parsed logic expression into a graph that explains its evaluation, visiting each
 * expression node and returning the vertex built for it to the parent visit. Values come from an
 * Explanation as three sequences read strictly in visit order: one literal value per literal, and
 * one quantifier value plus one chosen variable value per Exists or All node, so the sequences
 * must list values in the order this walker reaches those nodes. Each visit adds its vertex to the
 * shared graph and links it to its children's vertices with edges labeled by the child's value.
 * Quantifier visits bind their chosen variable value in a name-to-value map while their body is
 * walked, so literals beneath them are printed with that value substituted.
 */
using FourqlModeler.Calculcations;
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using FourQLInterpreter.Reasoning.Explanation;
using GraphX;
using GraphX.Controls;
using QuikGraph;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    internal class ExprWalker: Expression.Visitor<LogicValueVertex>
    {

        /// <summary>
        /// Module name prefixed to literal patterns; visitModule replaces it for the nested
        /// expression and restores it afterwards.
        /// </summary>
        private string ExecModule { get; set; }

        /// <summary>
        /// Advanced one step per visited literal, giving that literal's value.
        /// </summary>
        private IEnumerator<LogicValue?> LiteralValueEnumerator { get; set; }

        /// <summary>
        /// Advanced in step with QuantifierVariableEnumerator, one step per Exists or All node, so
        /// value and chosen variable stay paired.
        /// </summary>
        private IEnumerator<LogicValue?> QuantifierValueEnumerator { get; set; }

        private IEnumerator<ValueHolder> QuantifierVariableEnumerator { get; set; }

        private ExtendedGraph Graph { get; set; }

        /// <summary>
        /// Current bindings of quantified variable names to chosen values, read by ExprValueSetter
        /// at each literal; each quantifier visit adds its binding and puts back the outer one on
        /// exit, so a reused name is shadowed only inside the inner body.
        /// </summary>
        private IDictionary<string, ValueHolder> qantifiedVariableValues = new Dictionary<string, ValueHolder>();

        /// <summary>
        /// The enumerators start at the beginning of each sequence and are never reset, so one
        /// walker serves one walk of one expression.
        /// </summary>
        public ExprWalker(string execModule, ExtendedGraph graph, Explanation explanation)
        {
            ExecModule = execModule;
            LiteralValueEnumerator = explanation.LiteralValues.GetEnumerator();
            QuantifierValueEnumerator = explanation.QuantifierValues.GetEnumerator();
            QuantifierVariableEnumerator = explanation.QuantifierVariables.GetEnumerator();
            Graph = graph;
        }

        public LogicValueVertex visitLiteral(Literal literal)
        {
            // UNKNOWN is kept only when there is no literal enumerator.
            LogicValue? actualLiteralValue = LogicValue.UNKNOWN;
            if (LiteralValueEnumerator != null) {
                LiteralValueEnumerator.MoveNext();
                actualLiteralValue = LiteralValueEnumerator.Current;
            }

            // Substitutes bound quantifier values into the literal; if the setter's result is not
            // a Literal, the unchanged literal is used.
            Literal actualLiteral =literal.Accept(new Calculcations.ExprValueSetter(qantifiedVariableValues)) as Literal ?? literal;

            // Pattern joins the current module name and the printed, substituted literal with a
            // dot.
            LiteralVertex result = new LiteralVertex
            {
                Pattern = $"{ExecModule}.{new ExprPrinter("", false, "OR", "AND", "NOT").visitLiteral(actualLiteral).ToString()}",
                ModuleName = ExecModule,
                Literal = actualLiteral,
                LogicValue = actualLiteralValue
            };

            Graph.AddVertex(result);

            return result;
        }
        
        public LogicValueVertex visitNeg(NegExpression negExpr)
        {

            // The child is visited first so its value is known before the negation vertex is
            // built.
            LogicValueVertex nextResult = negExpr.Next.Accept(this);
           
            // A null child value stays null; otherwise Logic.not is applied, and the TRUE fallback
            // only satisfies the nullable type because null is already excluded.
            NegVertex negVertex = new NegVertex
            {
                Pattern = $"neg({ValuePattern(nextResult.LogicValue)})",
                LogicValue = (nextResult.LogicValue != null) ? (LogicValue?)Logic.not(nextResult.LogicValue ?? LogicValue.TRUE) : (LogicValue?)null
            };

            Graph.AddVertex(negVertex);
            var valuePattern = ValuePattern(nextResult.LogicValue);
            // Edges run from parent to child and carry the child's value; an unknown value is
            // labeled "?" and the edge is flagged NotImportant.
            Graph.AddEdge(new ExtendedEdge(negVertex, nextResult, 1.0) { Label = valuePattern, NotImportant = valuePattern == "?" });

            return negVertex;
        }

        public LogicValueVertex visitModule(ModuleExpression moduleExpr)
        {

            // Saved so the enclosing module name is restored before returning, keeping later
            // sibling literals under their own module.
            string prevModule = ExecModule;
            ExecModule = moduleExpr.ModuleName;

            LogicValueVertex nextVertex = moduleExpr.Next.Accept(this);
          
            // A negative module wraps the child in a negation vertex first, so any in-test and the
            // module vertex see the negated value.
            if (moduleExpr.IsNegative)
            {
                NegVertex negVertex = new NegVertex
                {
                    Pattern = $"neg({ValuePattern(nextVertex.LogicValue)})",
                    LogicValue = (nextVertex.LogicValue != null) ? (LogicValue?)Logic.not(nextVertex.LogicValue ?? LogicValue.TRUE) : (LogicValue?)null
                };

                Graph.AddVertex(negVertex);
                var valuePattern = ValuePattern(nextVertex.LogicValue);
                Graph.AddEdge(new ExtendedEdge(negVertex, nextVertex, 1.0) { Label = valuePattern, NotImportant = valuePattern == "?" });
                nextVertex = negVertex;
            }

            if (moduleExpr.InValues.Count > 0)
            {
                // TRUE when the child value equals any listed value, else FALSE; for example child
                // TRUE with listed values FALSE and TRUE gives TRUE, and a null child matches no
                // non-null entry.
                LogicValue actualValue = moduleExpr.InValues.Any(inValue => inValue == nextVertex.LogicValue) ? LogicValue.TRUE : LogicValue.FALSE;

                // With child TRUE and listed values printing as FALSE and TRUE, this builds "TRUE
                // in { FALSE, TRUE }".
                StringBuilder pattern = new StringBuilder(ValuePattern(nextVertex.LogicValue)).Append(" in {");
                bool first = true;
                foreach (var val in moduleExpr.InValues)
                {
                    if (first) first = false;
                    else pattern.Append(",");
                    pattern.Append(" ").Append(val.ToString());
                }

                InVertex inVertex = new InVertex
                {
                    Pattern = pattern.Append(" }").ToString(),
                    LogicValue = actualValue
                };

                Graph.AddVertex(inVertex);
                var valuePattern = ValuePattern(nextVertex.LogicValue);
                Graph.AddEdge(new ExtendedEdge(inVertex, nextVertex, 1.0) { Label = valuePattern, NotImportant = valuePattern == "?" });
                nextVertex = inVertex;
            }

            // The module vertex takes the value of the last vertex in the chain: the in-test, the
            // negation, or the plain child.
            ModuleVertex result = new ModuleVertex
            {
                ModuleName = ExecModule,
                LogicValue = nextVertex.LogicValue
            };

            Graph.AddVertex(result);
            var vPattern = ValuePattern(nextVertex.LogicValue);
            Graph.AddEdge(new ExtendedEdge(result, nextVertex, 1.0) { Label = vPattern, NotImportant = vPattern == "?" });

            // Restored only after all nested vertices are built.
            ExecModule = prevModule;
            return result;
        }

        public LogicValueVertex visitAnd(AndExpression andExpr)
        {
            // Added before its operands are visited; its pattern and value are set only after the
            // loop.
            AndVertex result = new AndVertex { };
            Graph.AddVertex(result);

            // TRUE is the identity for and, so an empty operand list yields TRUE with pattern
            // "and()".
            LogicValue? actualValue = LogicValue.TRUE;
            StringBuilder pattern = new StringBuilder("and("); bool first = true;
            foreach (var expr in andExpr.Nexts)
            {
                LogicValueVertex vertex = expr.Accept(this);
                var valuePattern = ValuePattern(vertex.LogicValue);
                Graph.AddEdge(new ExtendedEdge(result, vertex, 1.0) { Label = valuePattern, NotImportant = valuePattern == "?" });
                // Once any operand is unknown the result stays null for the rest of the loop, even
                // if a later operand is FALSE.
                actualValue = (actualValue != null && vertex.LogicValue != null) ? (LogicValue?)Logic.and(actualValue ?? LogicValue.TRUE, vertex.LogicValue ?? LogicValue.TRUE) : (LogicValue?)null;
                pattern.Append($"{(first ? "" : ", ")}{ValuePattern(vertex.LogicValue)}");
                first = false;
            }
            result.Pattern = pattern.Append(")").ToString();
            result.LogicValue = actualValue;

            return result;
        }

        public LogicValueVertex visitOr(OrExpression orExpr)
        {
            OrVertex result = new OrVertex { };
            Graph.AddVertex(result);

            // FALSE is the identity for or, so an empty list yields FALSE; a null operand makes
            // the result null for the rest of the loop, as in visitAnd.
            LogicValue? actualValue = LogicValue.FALSE;
            StringBuilder pattern = new StringBuilder("or("); bool first = true;
            foreach (var expr in orExpr.Nexts)
            {
                LogicValueVertex vertex = expr.Accept(this);
                var valuePattern = ValuePattern(vertex.LogicValue);
                Graph.AddEdge(new ExtendedEdge(result, vertex, 1.0) { Label = valuePattern, NotImportant = valuePattern == "?" });
                actualValue = (actualValue != null && vertex.LogicValue != null) ? (LogicValue?)Logic.or(actualValue ?? LogicValue.TRUE, vertex.LogicValue ?? LogicValue.TRUE) : (LogicValue?)null;
                pattern.Append($"{(first ? "" : ", ")}{ValuePattern(vertex.LogicValue)}");
                first = false;
            }
            result.Pattern = pattern.Append(")").ToString();
            result.LogicValue = actualValue;

            return result;
        }

        public LogicValueVertex visitExists(ExistsExpression exExpr)
        {
            // Both quantifier sequences advance together so this node's value and chosen variable
            // stay paired.
            QuantifierValueEnumerator.MoveNext();
            QuantifierVariableEnumerator.MoveNext();

            // Any outer binding of the same name is kept so it can be put back after the body is
            // walked.
            ValueHolder oldVarValue = null;

            if (qantifiedVariableValues.ContainsKey(exExpr.VariableName)){
                oldVarValue = qantifiedVariableValues[exExpr.VariableName];
            }

            // Bound before the body is visited so literals inside it print the chosen value.
            qantifiedVariableValues[exExpr.VariableName] = QuantifierVariableEnumerator.Current;

            // ModuleName falls back to the current module when the quantifier names no domain
            // module.
            ExistsVertex result = new ExistsVertex() {
                SubExpression = exExpr.Next,
                Pattern = QuantifierPattern(exExpr, "Exists", QuantifierValueEnumerator.Current, QuantifierVariableEnumerator.Current, exExpr.DomainModule),
                LogicValue = QuantifierValueEnumerator.Current,
                ModuleName = exExpr.DomainModule ?? ExecModule,
                DomainModule = exExpr.DomainModule,
                VariableName = exExpr.VariableName,
                VariableValue = QuantifierVariableEnumerator.Current,
                VariableDomain = exExpr.VariableDomain
            };
            Graph.AddVertex(result);

            // The variable vertex sits between quantifier and body, giving the chain quantifier,
            // variable, body.
            QuantifierVariableVertex variableVertex = new QuantifierVariableVertex(result);           
            Graph.AddVertex(variableVertex);

            LogicValueVertex nextVertex = exExpr.Next.Accept(this);

            // Both edges carry the body's value, not the quantifier's own value.
            var valuePattern = ValuePattern(nextVertex.LogicValue);
            Graph.AddEdge(new ExtendedEdge(result, variableVertex, 1.0) { Label = valuePattern, NotImportant = valuePattern == "?" });
            Graph.AddEdge(new ExtendedEdge(variableVertex, nextVertex, 1.0) { Label = valuePattern, NotImportant = valuePattern == "?" });

            // An outer binding is put back, otherwise the name is removed so the binding does not
            // reach siblings visited later; an outer binding whose value was null counts as
            // absent.
            if (oldVarValue != null) {
                qantifiedVariableValues[exExpr.VariableName]  = oldVarValue;
            }
            else
            {
                qantifiedVariableValues.Remove(exExpr.VariableName);
            }

            return result;
        }

        public LogicValueVertex visitAll(AllExpression allExpr)
        {
            // Same steps as visitExists; only the vertex type and the name in the pattern differ.
            QuantifierValueEnumerator.MoveNext();
            QuantifierVariableEnumerator.MoveNext();

            ValueHolder oldVarValue = null;

            if (qantifiedVariableValues.ContainsKey(allExpr.VariableName))
            {
                oldVarValue = qantifiedVariableValues[allExpr.VariableName];
            }

            qantifiedVariableValues[allExpr.VariableName] = QuantifierVariableEnumerator.Current;

            AllVertex result = new AllVertex() {
                SubExpression = allExpr.Next,
                Pattern = QuantifierPattern(allExpr, "All", QuantifierValueEnumerator.Current, QuantifierVariableEnumerator.Current, allExpr.DomainModule),
                LogicValue = QuantifierValueEnumerator.Current,
                ModuleName = allExpr.DomainModule ?? ExecModule,
                DomainModule = allExpr.DomainModule,
                VariableName = allExpr.VariableName,
                VariableValue = QuantifierVariableEnumerator.Current,
                VariableDomain = allExpr.VariableDomain
            };
            Graph.AddVertex(result);
            QuantifierVariableVertex variableVertex = new QuantifierVariableVertex(result);
            Graph.AddVertex(variableVertex);

            LogicValueVertex nextVertex = allExpr.Next.Accept(this);
            var valuePattern = ValuePattern(nextVertex.LogicValue);
            Graph.AddEdge(new ExtendedEdge(result, variableVertex, 1.0) { Label = valuePattern, NotImportant = valuePattern == "?" });
            Graph.AddEdge(new ExtendedEdge(variableVertex, nextVertex, 1.0) { Label = valuePattern, NotImportant = valuePattern == "?" });

            if (oldVarValue != null)
            {
                qantifiedVariableValues[allExpr.VariableName] = oldVarValue;
            }
            else
            {
                qantifiedVariableValues.Remove(allExpr.VariableName);
            }

            return result;
        }

        /// <summary>
        /// A known quantifier value with no chosen variable reads as an empty domain; otherwise the
        /// chosen value is shown, or "?" when none. For example Exists, x, module D, domain S and
        /// value 3 give "Exists x : D.S [chosen value: x = 3]"; a null domain module prints nothing
        /// before the dot.
        /// </summary>
        private string QuantifierPattern(QantifierExpression expr, string quantifierName, LogicValue? quantifierValue, ValueHolder variableValue, string domainModule)
        {
            if (quantifierValue != null && variableValue == null)
            {
                return $"{quantifierName} {expr.VariableName} : {domainModule}.{expr.VariableDomain} [domain empty]";
            }
            else
            {
                return $"{quantifierName} {expr.VariableName} : {domainModule}.{expr.VariableDomain} [chosen value: {expr.VariableName} = {((variableValue == null) ? "?" : variableValue.Value)}]";
            }
        }

        /// <summary>
        /// Shared text for a possibly unknown value, also used to decide which edges are
        /// NotImportant.
        /// </summary>
        public static string ValuePattern(LogicValue? value)
        {
            return (value != null) ? value.ToString() : "?";
        }
    }
}
