using FourqlParser.Structures;
using FourqlParser.StaticAnalysis;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FourQLInterpreter.Reasoning
{
    /// <summary>
    /// This class is used to process a given QueryExpression, that is it computes the <see cref="LogicValue"/>
    /// of the given expression.
    /// </summary>
    public class ExpressionEvaluator : Expression.Visitor<LogicValue>
    {
        public IDictionary<string, ModuleDataWrapper> ModulesData { get; private set; }

        public Environment<string, ValueHolder> VariableValues { get; protected set; }
        /// <summary>
        /// Cut-off for and-style short-circuiting: evaluation stops once the running result drops
        /// below this value.
        /// </summary>
        public LogicValue MinValue { get; set; }

        protected bool Optimize = true;

        /// <summary>
        /// The current module from which the relations are dereferences the closest to the root of the QueryExpression.
        /// Used to dereference the relations with an initialized module (that have it's module specified).
        /// "_queryEntryPoint" variable is used to point to "_queryEntryPoint" module.
        /// </summary>
        protected ModuleDataWrapper _currentModule;

        /// <param name="startingModule">
        /// Specifies the starting module that is first used to execute the visitor methods.
        /// Simulates the "_queryEntryPoint" variable.
        /// </param>
        public ExpressionEvaluator(ModuleDataWrapper startingModule, IDictionary<string, ModuleDataWrapper> modules, IDictionary<string, ValueHolder> variableValues)
        {
            _currentModule = startingModule;
            ModulesData = modules;
            // Wraps the given bindings so quantifiers can push and pop their own scopes over them.
            VariableValues = new Environment<string, ValueHolder>(variableValues);
            MinValue = LogicValue.FALSE;
        }

        /// <summary>
        /// Substitutes the variables of the literal with their values and gets the literal's value from the current module.
        /// </summary>
        public virtual LogicValue visitLiteral(Literal literal)
        {
            IList<ValueHolder> substValues = SubstituteVariables(literal, VariableValues);
            return _currentModule.GetLiteraValue(literal.RelationName, substValues);
        }

        /// <summary>
        /// Substiutes all the variables found inside the given literal with their values.
        /// </summary>
        public static IList<ValueHolder> SubstituteVariables(Literal literal, Environment<string, ValueHolder> variableValues)
        {
            IList<ValueHolder> substValues = new List<ValueHolder>();
            foreach (var value in literal.Values)
            {
                if (value.Type.Equals(DomainType.VARIABLE))
                    substValues.Add(variableValues.Get(value.valueAs<string>()));
                else
                    substValues.Add(value);
            }

            return substValues;
        }

        public LogicValue visitNeg(NegExpression negExpr)
        {
            return Logic.Not(negExpr.Next.Accept<LogicValue>(this));
        }

        public LogicValue visitModule(ModuleExpression moduleExpr)
        {
            // Saves the outer module and restores it after the nested expression, so literals that
            // follow still resolve in the outer module.
            ModuleDataWrapper lastModule = _currentModule;
            _currentModule = ModulesData[moduleExpr.ModuleName];

            LogicValue resultVal = moduleExpr.Next.Accept<LogicValue>(this);

            _currentModule = lastModule;

            //If the InValues are available then the result is checked against the InValues
            resultVal = ResultOfIn(resultVal, moduleExpr.InValues);

            if (moduleExpr.IsNegative)
                return Logic.Not(resultVal);
            else
                return resultVal;
        }

        /// <summary>
        /// Checks if the collection of logic values contains the given result.
        /// </summary>
        /// <returns>
        /// LogicValue.TRUE if the result is found inside the collection,
        /// LogicValue.FALSE if the result isn't found inside the collection and
        /// the result LogicValue if the collection has no elements.
        /// </returns>
        public static LogicValue ResultOfIn(LogicValue result, ICollection<LogicValue> collection)
        {
            // An empty collection means no IN clause, so the result passes through unchanged.
            if (collection.Count > 0)
            {
                if (collection.Contains(result))
                {
                    return LogicValue.TRUE;
                }

                return LogicValue.FALSE;
            }
            else
                return result;
        }

        public LogicValue visitAnd(AndExpression andExpr)
        {
            LogicValue result = LogicValue.TRUE;
            foreach (var expr in andExpr.Nexts)
            {
                //It isn't needed to dereference all the terms, the result is determined after the first term that is false,
                //the method still needs to dereference more than the first term though, since if there is no false term 
                //some other values must be obtained and evaluated.
                result = Logic.And(result, expr.Accept<LogicValue>(this));
                // Stops only when optimizing. The universal quantifier stops on the same condition
                // even when Optimize is false.
                if (Optimize && result < MinValue)
                    break;
            }

            return result;
        }

        public LogicValue visitOr(OrExpression orExpr)
        {
            LogicValue result = LogicValue.FALSE;
            foreach (var expr in orExpr.Nexts)
            {
                //Since the "or" has the meaning of "at least one", we need to dereference just one term to determine the result
                result = Logic.Or(result, expr.Accept<LogicValue>(this));
                // Once the result is TRUE, further terms cannot change it.
                if (Optimize && result.Equals(LogicValue.TRUE))
                    break;
            }

            return result;
        }

        public virtual LogicValue visitExists(ExistsExpression exExpr)
        {
            //1. Compute the domain elements
            IEnumerable<ValueHolder> varValues = GetVariableValuesForQuantifier(exExpr);

            // 2. foreach domain: compute value
            LogicValue result = LogicValue.FALSE;

            // A fresh scope lets the quantifier variable shadow an outer variable of the same name
            // until PopEnv. With no domain values the result stays FALSE.
            VariableValues.PushNewEnv();
            foreach (var variableValue in varValues)
            {
                VariableValues.Set(exExpr.VariableName, variableValue);

                result = Logic.Or(result, exExpr.Next.Accept<LogicValue>(this));

                // Stops at the first TRUE regardless of Optimize.
                if (result.Equals(LogicValue.TRUE))
                    break;
            }
            VariableValues.PopEnv();

            //3. Return the computed value
            return result;
        }

        public virtual LogicValue visitAll(AllExpression allExpr)
        {
            //1. Compute the domain elements
            IEnumerable<ValueHolder> varValues = GetVariableValuesForQuantifier(allExpr);

            //2. foreach domain: compute value
            LogicValue result = LogicValue.TRUE;

            // With no domain values the result stays TRUE.
            VariableValues.PushNewEnv();
            foreach (var variableValue in varValues)
            {
                VariableValues.Set(allExpr.VariableName, variableValue);

                result = Logic.And(result, allExpr.Next.Accept<LogicValue>(this));

                // Unlike visitAnd, this check ignores Optimize.
                if (result < MinValue)
                    break;
            }
            VariableValues.PopEnv();

            //3. Return the computed value
            return result;
        }

        protected IEnumerable<ValueHolder> GetVariableValuesForQuantifier(QantifierExpression expr)
        {
            //If there is no module specifically specified then set it to the current module since it is the relation before it
            expr.DomainModule = expr.DomainModule ?? _currentModule.Module.Name;
            var currentModuleData = ModulesData[expr.DomainModule];
            var currentModule = currentModuleData.Module;

            DomainType domainType;
            // Matching is case-insensitive, so "integer" gives INTEGER. Any other name is looked
            // up as a custom domain of the module.
            if (!Enum.TryParse<DomainType>(expr.VariableDomain, true, out domainType))
            {
                var custDomain = currentModule.FindDomain(expr.VariableDomain);
                domainType = custDomain.Type;
            }

            //We create a VariableRef that represents the variable of the quantifier and with which we can find the relations that have this variable
            VariableRef quantVarRef = new VariableRef()
            {
                DomainName = expr.VariableDomain,
                DomainType = domainType,
                Literal = null,
                Module = currentModule,
                ParamNumber = 0,
                VariableName = expr.VariableName
            };

            //Binds the quantifier variable with the VariableRef of the quantifier variable
            var quantifierVarBinds = new Dictionary<string, ICollection<VariableRef>>()
            {
                { expr.VariableName, new List<VariableRef>() { quantVarRef } }
            };

            // Walks the quantifier body to collect every relation argument position where the
            // variable occurs. The variable then ranges only over values found in those positions.
            Evaluator.VariableGatherer variableGatherer = new Evaluator.VariableGatherer(_currentModule.Module, ModulesData, quantifierVarBinds);
            IDictionary<string, ICollection<VariableRef>> binds = expr.Next.Accept<IDictionary<string, ICollection<VariableRef>>>(variableGatherer);

            //All the relations that the quantifier variable is used with
            ICollection<VariableRef> varRelationRefs = binds[expr.VariableName];

            //We evaluate the quantifier variable only with the relations that the quantifier variable is used with,
            //not with the overall (for example) fact base.
            var quantDomainValues = Evaluator.GatherDomainValues(
                new Dictionary<string, ICollection<VariableRef>>()
                {
                    { expr.VariableName, varRelationRefs }
                }, ModulesData);

            return quantDomainValues[expr.VariableName];
        }
    }
}
