using System;
using System.Collections.Generic;
using System.Linq;

using FourqlParser.Structures;
using FourqlParser.Structures.Print;

namespace FourqlParser.StaticAnalysis {
    /// <summary>
    /// Checks one rule of StartingModule: first the head literal, then the body, then how head
    /// variables relate to the body.
    /// </summary>
    internal class RuleAnalysis {
        Module StartingModule;
        Module CurrentModule;
        IDictionary<string, Module> Modules;
        Rule Rule;
        ICollection<InvalidDefinition> Errors;
        IDictionary<string, ICollection<VariableRef>> CurrentVariables;
        ICollection<IDictionary<string, ICollection<VariableRef>>> Variables = new List<IDictionary<string, ICollection<VariableRef>>>();

        ICollection<string> DuplicatedModules;

        public RuleAnalysis(Module startingModule, IDictionary<string, Module> modules) 
            : this(startingModule, modules, new List<string>()) {}

        public RuleAnalysis(Module startingModule, IDictionary<string, Module> modules, ICollection<string> duplicatedModules) {
            this.StartingModule = startingModule;
            this.Modules = modules;
            this.DuplicatedModules = duplicatedModules;
        }

        /// <summary>
        /// Check whether rule is semantically correct
        /// </summary>
        public void run(Rule rule, ICollection<InvalidDefinition> errors = null) {
            // run overwrites Rule, Errors and CurrentModule, so an instance handles one rule at a
            // time.
            this.Errors = errors;
            this.Rule = rule;
            this.CurrentModule = this.StartingModule;

            try {
                // The collection may already hold errors from earlier rules. Comparing against
                // this count detects only errors added for this rule. With null errors the early
                // returns never happen.
                int errorsSize = errors == null ? 0 : errors.Count;
                //first check if head of a rule is semantically OK
                LiteralAnalysis.checkLiteral(this.StartingModule, Rule.Head, errors, true);

                //if head is semantically bad return (besides wrong relation there can't be any errors)
                if (errors != null && errors.Count != errorsSize)
                    return;

                try {
                    //gather variables of a head of a rule and save them
                    var headVariables = ExprVariableGatherer.findVariablesOfLiteral(StartingModule, Rule.Head);

                    ExpressionAnalysis analysis = new ExpressionAnalysis(this.StartingModule, this.Modules);
                    var exprVariables = analysis.run(rule.Body, errors);
                    //a bad body (e.g. a missing module) leaves no variables to check
                    if (errors != null && errors.Count != errorsSize)
                        return;

                    //check bound variable names with variables from head
                    var boundVariables = ExprVariableGatherer.findBoundVariables(StartingModule, Rule.Body, Modules);
                    // Bound names are checked before head variable existence, which fixes the
                    // order of the reported errors.
                    checkBoundVariableNames(headVariables, boundVariables, errors);

                    //check whether every variable in the head is defined in the rule body
                    checkRuleVariableExistence(headVariables, exprVariables, errors);
                }
                catch (Exception e) {
                    // This wrapper is caught and wrapped again at the outer catch. A failure in
                    // the body therefore reaches the caller as rule message, then body message,
                    // then the original exception.
                    throw new Exception(String.Format("Error while checking the body of expression: {0}",  Rule.Body.Accept(new ExprPrinter("", false))), e);
                }
            }
            catch (Exception e) {
                throw new Exception(String.Format("Error while checking rule: {0} of module '{1}'", new ProgramPrinter(true).append(Rule, endWithNewLine:true).Done(), StartingModule.Name), e);
            }
        }

        private void checkBoundVariableNames(IDictionary<string, ICollection<VariableRef>> headVariables, IDictionary<string, ICollection<VariableRef>> boundVariables, ICollection<InvalidDefinition> errors = null) {
            VariableRef currBoundVariable;
            // Only the first definition of each bound variable is examined. ElementAt(0) throws on
            // an empty collection, so every gathered entry must hold at least one reference.
            foreach (var currVariablesDefinitions in boundVariables.Values) {
                //choose first definition randomly
                currBoundVariable = currVariablesDefinitions.ElementAt(0);

                //check if a domain variable a bound variables refers to is also defined in the head
                //if so then an error is thrown
                if (headVariables.ContainsKey(currBoundVariable.VariableName)) {
                    AnalysisUtils.pushError(Rule.Body, String.Format("Bound variable '{0}' from rule '{1}' cannot appear in the head of the rule! ",
                        currBoundVariable.VariableName, new ProgramPrinter(true) { CurrentModule = StartingModule }.append(Rule, endWithNewLine: true).Done()), errors);
                }
                //if it is the case when a module of a domain is empty - do not check variables
                if (currBoundVariable.Module == null) {
                    // There is no else, so one bound variable can produce both errors.
                    AnalysisUtils.pushError(Rule.Body, String.Format("Domain of bound variable '{0}' from rule '{1}' comes from a non-existant module! ",
                        currBoundVariable.VariableName, new ProgramPrinter(true) { CurrentModule = StartingModule }.append(Rule, endWithNewLine: true).Done()), errors);
                }
            }
        }

        /// <summary>
        /// Checks whether every variable in the head of the rule is defined in the rule body
        /// </summary>
        /// <param name="headVariables">variables from the head of the rule</param>
        /// <param name="exprVariables">variables from the rule's body</param>
        private void checkRuleVariableExistence(IDictionary<string, ICollection<VariableRef>> headVariables, IDictionary<string, ICollection<VariableRef>> exprVariables, ICollection<InvalidDefinition> errors = null) {
            VariableRef currVariable;
            foreach (var currVariablesDefinitions in headVariables.Values) {
                //choose first definition randomly
                currVariable = currVariablesDefinitions.ElementAt(0);

                // A head variable missing from the body is an error. Otherwise only its first body
                // definition is compared.
                if (!exprVariables.ContainsKey(currVariable.VariableName)) {
                    //variable is always defined by some domain
                    AnalysisUtils.pushError(Rule.Body, String.Format("There is no variable '{0}' in the body of the rule: {1}",
                        currVariable.VariableName, new ProgramPrinter(true) { CurrentModule = StartingModule }.append(Rule, endWithNewLine: true).Done()), errors);
                } else {
                    try {
                        checkVariable(currVariable, exprVariables[currVariable.VariableName].ElementAt(0));
                    }
                    catch (Exception e) {
                        // With no error collection a type clash is thrown (and wrapped by run).
                        // Otherwise it is recorded with the inner message.
                        if (errors == null)
                            throw new Exception(String.Format("Definitions of variable '{0}' in the head and body of the rule: {1} differ",
                                currVariable.VariableName, new ProgramPrinter(true) { CurrentModule = StartingModule }.append(Rule, endWithNewLine: true).Done()), e);
                        else
                            AnalysisUtils.pushError(Rule, String.Format("Definitions of variable '{0}' in the head and body of the rule: {1} differ: {2}",
                                currVariable.VariableName, new ProgramPrinter(true) { CurrentModule = StartingModule }.append(Rule, endWithNewLine: true).Done(), e.Message), errors);
                    }
                }
            }
        }

        /// <summary>
        /// Checks whether two variables are correctly defined.
        /// <code>
        /// myRelation(x, y)
        ///     :- P(z, x) /* x is an integer */
        ///     and Q(x, y); /* x is a real number now */
        /// </code>
        /// </summary>
        /// <param name="first">first variable</param>
        /// <param name="second">second variable</param>
        
        private void checkVariable(VariableRef first, VariableRef second) {
            // Only the primitive DomainType is compared, so two different domains of the same type
            // pass. The message reads Module.Name of both references, so both must have a module.
            if (first.DomainType != second.DomainType)
                throw new Exception(String.Format("Variable '{0}' is defined by two or more primitive types - {1} in {2} (param no. {3}) from module '{4}' and {5} in {6} (param no. {7}) from module '{8}'",
                    first.VariableName, DomainTypeUtils.getName(first.DomainType), first.Literal.Accept(new ExprPrinter("", false)).ToString(), first.ParamNumber, first.Module.Name,
                    DomainTypeUtils.getName(second.DomainType), second.Literal.Accept(new ExprPrinter("", false)).ToString(), second.ParamNumber, second.Module.Name));
        }
    }
}
