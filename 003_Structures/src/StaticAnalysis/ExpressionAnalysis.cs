/*
 * Checks a logical expression against the module definitions and gathers its free variables with
 * their types. run resets the per-run state and visits the tree. ModuleExpression nodes switch
 * CurrentModule for their subtree, and each literal is validated by LiteralAnalysis; if it is
 * valid, its variables are merged into Variables. Quantifiers open a nested scope whose bound
 * variable is type-checked and removed before the remaining variables flow back out. After the
 * walk, each free variable's references are checked for one consistent primitive type, and
 * problems are reported through AnalysisUtils.pushError into the collection given to run.
 */
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FourqlParser.StaticAnalysis
{
    class ExpressionAnalysis : Expression.Visitor<object>
    {
        private Module StartingModule;
        /// <summary>
        /// Module against which literals are resolved; it is null while inside a module expression
        /// whose name is not in Modules.
        /// </summary>
        private Module CurrentModule;
        private IDictionary<string, Module> Modules;
        private ICollection<InvalidDefinition> Errors;
        /// <summary>
        /// Name-to-references map for the current scope; visitQuantifier temporarily replaces it
        /// with a fresh map.
        /// </summary>
        private IDictionary<string, ICollection<VariableRef>> Variables;
        /// <summary>
        /// Names known to be defined more than once; a module expression or quantifier that names
        /// one of them is reported as ambiguous.
        /// </summary>
        private ICollection<string> DuplicatedModules;

        public ExpressionAnalysis(Module startingModule, IDictionary<string, Module> modules) : this(startingModule, modules, new List<string>())
        {}

        public ExpressionAnalysis(Module startingModule, IDictionary<string, Module> modules, ICollection<string> duplicatedModules)
        {
            StartingModule = startingModule;
            Modules = modules;
            DuplicatedModules = duplicatedModules;
        }

        /// <summary>
        /// State is reset on each call, so one instance can analyse several expressions in turn but
        /// not concurrently. Any exception thrown during the analysis is rethrown wrapped, with the
        /// printed expression in the message and the original as the inner exception.
        /// </summary>
        public IDictionary<string, ICollection<VariableRef>> run(Expression expr, ICollection<InvalidDefinition> errors = null, bool checkRelatedVariableTypes = true)
        {
            Errors = errors;
            CurrentModule = StartingModule;
            Variables = new Dictionary<string, ICollection<VariableRef>>();
            try
            {
                expr.Accept(this);
                // Only free variables remain at this point; bound ones were already checked and
                // removed at their quantifier.
                if (checkRelatedVariableTypes)
                {
                    foreach (var variableEntry in Variables)
                    {
                        checkVariableTypes(variableEntry.Value, expr, errors);
                    }
                }
                return Variables;
            } catch (Exception e)
            {
                throw new Exception(string.Format("Error while checking the expression: {0}", expr.Accept(new ExprPrinter())), e);
            }
        }

        /// <summary>
        /// Each reference after the first is compared with the first one. With types int, string,
        /// string this gives two errors, one per later entry. A single-entry list produces no type
        /// error, but the internal/external check below still applies to it.
        /// </summary>
        private void checkVariableTypes(ICollection<VariableRef> variableEntry, Expression expr, ICollection<InvalidDefinition> errors = null)
        {
            var enumerator = variableEntry.GetEnumerator();
            if (!enumerator.MoveNext())
            {
                return;
            }
            var previous = enumerator.Current;
            // Tracks whether at least one reference lives in a module that is not
            // internal/external; if none does, the message below says no values can be produced
            // for the variable.
            var notOnlyInternalExternal = !previous.Module.IsInternalExternal;

            while (enumerator.MoveNext())
            {
                var next = enumerator.Current;
                if (previous.DomainType != next.DomainType)
                {
                    // In a quantifier's scope the declaration is the first entry, because
                    // visitQuantifier adds it before visiting the body, so this branch words the
                    // error for a bound variable.
                    if (previous.isBound())
                    {
                        AnalysisUtils.pushError(expr, string.Format("Bound variable '{0}' is defined as type {1} but in '{2}' (param no. {3}) from module '{4}' it has type {5}", previous.VariableName, DomainTypeUtils.getName(previous.DomainType), next.Literal.Accept(new ExprPrinter()).ToString(), next.ParamNumber, next.Module.Name, DomainTypeUtils.getName(next.DomainType)), errors);
                    } else
                    {
                        AnalysisUtils.pushError(expr, string.Format("Variable '{0}' is defined by two or more primitive types - {1} in {2} (param no. {3}) from module '{4}' and {5} in {6} (param no. {7}) from module '{8}'", previous.VariableName, DomainTypeUtils.getName(previous.DomainType), previous.Literal.Accept(new ExprPrinter()).ToString(), previous.ParamNumber, previous.Module.Name, DomainTypeUtils.getName(next.DomainType), next.Literal.Accept(new ExprPrinter()).ToString(), next.ParamNumber, next.Module.Name), errors);
                    }
                }
                notOnlyInternalExternal = notOnlyInternalExternal || !next.Module.IsInternalExternal;
            }

            if (!notOnlyInternalExternal)
            {
                // Prefers a literal occurrence for the message and falls back to the first
                // reference, whose Literal may be null, hence the null-conditional call.
                var sample = variableEntry.FirstOrDefault(reference => !reference.isBound()) ?? previous;
                AnalysisUtils.pushError(expr, string.Format("Variable '{0}' is defined by proper types, but the variable's context refers to internal/external modules only that do not hold domain values and thus no value will be generated for them (sample: {1} in {2} (param no. {3}) from module '{4}')", sample.VariableName, DomainTypeUtils.getName(sample.DomainType), sample.Literal?.Accept(new ExprPrinter()).ToString(), sample.ParamNumber, sample.Module.Name), errors);
            }
        }

        private void pushVariables(Literal literal)
        {
            // Builds a separate map for this literal and then merges it into the current scope.
            var varsInLiteral = ExprVariableGatherer.findVariablesOfLiteral(CurrentModule, literal);
            pushVariables(varsInLiteral);
        }

        /// <summary>
        /// Merges by name. For a name already present, the references are appended to the current
        /// list; for a new name, the incoming collection object itself is stored, so it is shared
        /// with the caller's map.
        /// </summary>
        private void pushVariables(IDictionary<string, ICollection<VariableRef>> variables)
        {
            foreach (var variableEntry in variables)
            {
                ICollection<VariableRef> variableRefs;
                if (Variables.ContainsKey(variableEntry.Key))
                {
                    variableRefs = Variables[variableEntry.Key];
                    foreach (var variableRef in variableEntry.Value)
                    {
                        variableRefs.Add(variableRef);
                    }
                } else
                {
                    Variables.Add(variableEntry.Key, variableEntry.Value);
                }
            }
        }

        public object visitLiteral(Literal literal)
        {
            if (CurrentModule == null)
            {
                AnalysisUtils.pushError(literal, string.Format("Module in which the expression '{0}' would be executed is non-existent or ambiguous.", literal.Accept(new ExprPrinter()).ToString()), Errors);
            } else
            {
                // Counts errors before the check so that only errors added by this literal decide
                // whether its variables are recorded. With no error collection, variables are
                // always recorded.
                int prevErrors = Errors != null ? Errors.Count : 0;
                LiteralAnalysis.checkLiteral(CurrentModule, literal, Errors, true);

                if (Errors == null || Errors.Count == prevErrors)
                {
                    pushVariables(literal);
                }
            }
            return null;
        }

        public object visitNeg(NegExpression negExpr)
        {
            return negExpr.Next.Accept(this);
        }

        public object visitModule(ModuleExpression moduleExpr)
        {
            // Ambiguity is checked first. An ambiguous name that is present in Modules is still
            // used for the subtree, while a missing name leaves CurrentModule null, so each
            // literal inside reports the unresolved module.
            if (DuplicatedModules.Contains(moduleExpr.ModuleName))
            {
                AnalysisUtils.pushError(moduleExpr, string.Format("Module '{0}' used in expression '{1}' is ambiguous.", moduleExpr.ModuleName, moduleExpr.Accept(new ExprPrinter()).ToString()), Errors);
            } else if (!Modules.ContainsKey(moduleExpr.ModuleName))
            {
                AnalysisUtils.pushError(moduleExpr, string.Format("Module '{0}' used in expression '{1}' is non-existent.", moduleExpr.ModuleName, moduleExpr.Accept(new ExprPrinter()).ToString()), Errors);
            }
            var prevModule = CurrentModule;
            CurrentModule = Modules.ContainsKey(moduleExpr.ModuleName) ? Modules[moduleExpr.ModuleName] : null;
            moduleExpr.Next.Accept(this);
            // Restoring the outer module keeps the siblings of this module expression in the
            // enclosing module.
            CurrentModule = prevModule;

            return null;
        }

        public object visitAnd(AndExpression andExpr)
        {
            foreach (var next in andExpr.Nexts)
            {
                next.Accept(this);
            }
            return null;
        }

        public object visitOr(OrExpression orExpr)
        {
            foreach (var next in orExpr.Nexts)
            {
                next.Accept(this);
            }
            return null;
        }

        /// <summary>
        /// Scoping for exists and all: the outer map is set aside and a fresh one is started with
        /// an empty list for the bound name. Occurrences inside the body collect there, and an
        /// outer variable of the same name is shadowed. For exists X in D: p(X, Y), X is checked
        /// against D's type and dropped, while Y is merged back into the outer map.
        /// </summary>
        private void visitQuantifier(QantifierExpression expr)
        {
            var allVariables = Variables;
            Variables = new Dictionary<string, ICollection<VariableRef>>();
            Variables.Add(expr.VariableName, new List<VariableRef>());
            Module domainModule = CurrentModule;
            // With no explicit domain module, the current module is used; if that is null too, an
            // error is raised and no bound reference is added.
            string moduleName = expr.DomainModule;
            if (moduleName == null)
            {
                if (CurrentModule == null)
                {
                    AnalysisUtils.pushError(expr, string.Format("Module of domain {0} used in expression '{1}' is undefined.", expr.VariableDomain, expr.Accept(new ExprPrinter()).ToString()), Errors);
                }
                moduleName = CurrentModule != null ? CurrentModule.Name : null;
            }
            if (moduleName != null && DuplicatedModules.Contains(moduleName))
            {
                AnalysisUtils.pushError(expr, string.Format("Module '{0}' of domain {1} used in expression '{2}' is ambiguous.", moduleName, expr.VariableDomain, expr.Accept(new ExprPrinter()).ToString()), Errors);
            } else if (moduleName != null && !Modules.ContainsKey(moduleName))
            {
                AnalysisUtils.pushError(expr, string.Format("Module '{0}' of domain {1} used in expression '{2}' is non-existent.", moduleName, expr.VariableDomain, expr.Accept(new ExprPrinter()).ToString()), Errors);
            } else if (moduleName != null)
            {
                domainModule = Modules[moduleName];
                DomainType primitiveDomain;
                // Case-insensitive match against the DomainType names, so a domain written as a
                // primitive type name needs no domain definition in the module.
                if (Enum.TryParse(expr.VariableDomain, true, out primitiveDomain))
                {
                    Variables[expr.VariableName].Add(new VariableRef {
                        VariableName = expr.VariableName,
                        Module = domainModule,
                        DomainName = expr.VariableDomain,
                        DomainType = primitiveDomain,
                        Literal = null,
                        ParamNumber = 0
                    });
                } else
                {
                    var domain = domainModule.FindDomain(expr.VariableDomain);
                    // A missing domain is reported, yet a reference typed VARIABLE is still added,
                    // so the body's uses are compared against it.
                    if (domain == null)
                    {
                        AnalysisUtils.pushError(expr, string.Format("Domain '{0}' used in expression '{1}' is non-existent in module {2}.", expr.VariableDomain, expr.Accept(new ExprPrinter()).ToString(), domainModule.Name), Errors);
                    }
                    Variables[expr.VariableName].Add(new VariableRef
                    {
                        VariableName = expr.VariableName,
                        DomainName = expr.VariableDomain,
                        DomainType = domain == null ? DomainType.VARIABLE : domain.Type,
                        Literal = null,
                        Module = domainModule,
                        ParamNumber = 0
                    });
                }
            }

            expr.Next.Accept(this);
            // Checked before removal, while the list holds the declaration followed by every use
            // in the body.
            checkVariableTypes(Variables[expr.VariableName], expr, Errors);

            // Removing the bound name keeps it out of the enclosing scope; the free variables left
            // in this map are then merged outward.
            Variables.Remove(expr.VariableName);
            var createdVariables = Variables;
            Variables = allVariables;
            pushVariables(createdVariables);
        }

        public object visitExists(ExistsExpression exExpr)
        {
            visitQuantifier(exExpr);
            return null;
        }

        public object visitAll(AllExpression allExpr)
        {
            visitQuantifier(allExpr);
            return null;
        }
    }
}
