/*
 * Collects variable references from expressions, keyed by variable name, where each reference
 * records where the variable occurs and which primitive type it carries. findVariablesOfLiteral
 * walks one literal's arguments and resolves each variable's type from the relation's parameter
 * declarations. The BoundVariableGatherer visitor walks a whole expression and records only the
 * variables introduced by exists and all quantifiers. Both append to lists in a name-to-references
 * dictionary, so a name seen in several places yields one list with several entries. VariableRef
 * is the record both produce; a quantifier entry has no literal and parameter number 0.
 */
using FourqlParser.Structures;
using System;
using System.Collections.Generic;

namespace FourqlParser.StaticAnalysis
{
    public class ExprVariableGatherer
    {
        /// <summary>
        /// Starts from an empty dictionary, so the result holds only this literal's variables.
        /// </summary>
        public static IDictionary<string, ICollection<VariableRef>> findVariablesOfLiteral(Module module, Literal literal)
        {
            Dictionary <string, ICollection<VariableRef>> variables = new Dictionary<string, ICollection<VariableRef>>();
            return findVariablesOfLiteral(module, literal, variables);
        }

        /// <summary>
        /// Appends to the given dictionary and returns that same instance, so callers can
        /// accumulate several literals into one map. The relation named by the literal is expected
        /// to exist in the module and to declare a primitive or named domain for every argument
        /// position; ExpressionAnalysis runs LiteralAnalysis.checkLiteral on a literal before
        /// calling here.
        /// </summary>
        public static IDictionary<string, ICollection<VariableRef>> findVariablesOfLiteral(Module module, Literal literal, IDictionary<string, ICollection<VariableRef>> variables)
        {
            Relation literalRelation = module.FindRelation(literal.RelationName);

            // The counter also advances for constants, so ParamNumber is the argument's index in
            // the full list: in p(1, X) the variable X gets ParamNumber 1.
            int currentParamIndex = 0;
            foreach (var param in literal.Values)
            {
                if (param.Type == DomainType.VARIABLE)
                {
                    VariableRef varRef = new VariableRef
                    {
                        Module = module,
                        Literal = literal,
                        ParamNumber = currentParamIndex,
                        VariableName = param.valueAs<string>()
                    };
                    // A primitive declaration for the position wins; otherwise the position's
                    // named domain is looked up in the module, and both its name and its
                    // underlying type are recorded.
                    if (literalRelation.PrimitiveDomains.ContainsKey(currentParamIndex))
                    {
                        varRef.DomainType = literalRelation.PrimitiveDomains[currentParamIndex];
                    } else
                    {
                        var domain = module.FindDomain(literalRelation.DefinedDomains[currentParamIndex]);
                        varRef.DomainName = domain.Name;
                        varRef.DomainType = domain.Type;
                    }
                    ICollection<VariableRef> references;
                    // Repeated names share one list: p(X, X) yields a single key X with two
                    // references, with ParamNumber 0 and 1.
                    if (variables.ContainsKey(varRef.VariableName))
                    {
                        references = variables[varRef.VariableName];
                    }
                    else
                    {
                        references = new List<VariableRef>();
                        variables[varRef.VariableName] = references;
                    }
                    references.Add(varRef);
                }
                ++currentParamIndex;
            }

            return variables;
        }

        /// <summary>
        /// Returns only quantifier-bound variables, because the visitor ignores literal
        /// occurrences.
        /// </summary>
        public static IDictionary<string, ICollection<VariableRef>> findBoundVariables(Module module, Expression expr, IDictionary<string, Module> modules)
        {
            return expr.Accept(new BoundVariableGatherer(module, modules));
        }
    }

    /// <summary>
    /// Stateful visitor: one dictionary is filled across the whole traversal and every visit
    /// returns that same instance, so each expression needs a fresh gatherer.
    /// </summary>
    class BoundVariableGatherer : Expression.Visitor<IDictionary<string, ICollection<VariableRef>>>
    {
        private IDictionary<string, ICollection<VariableRef>> variables = new Dictionary<string, ICollection<VariableRef>>();
        /// <summary>
        /// Default domain module for quantifiers that name none; visitModule swaps it while it
        /// visits a module-scoped subexpression.
        /// </summary>
        private Module Module;
        private IDictionary<string, Module> Modules;

        public BoundVariableGatherer(Module module, IDictionary<string, Module> modules)
        {
            Module = module;
            Modules = modules;
        }

        /// <summary>
        /// Literals add nothing here; only quantifier declarations are recorded.
        /// </summary>
        public IDictionary<string, ICollection<VariableRef>> visitLiteral(Literal literal)
        {
            return variables;
        }

        public IDictionary<string, ICollection<VariableRef>> visitNeg(NegExpression negExpr)
        {
            return negExpr.Next.Accept(this);
        }

        public IDictionary<string, ICollection<VariableRef>> visitModule(ModuleExpression moduleExpr)
        {
            var prevModule = Module;
            // The indexer throws if the name is absent from Modules, so module names must be
            // resolvable before this gatherer runs.
            Module = Modules[moduleExpr.ModuleName];
            moduleExpr.Next.Accept(this);
            // Restoring the previous module after the child visit keeps sibling subexpressions in
            // the enclosing module.
            Module = prevModule;
            return variables;
        }

        public IDictionary<string, ICollection<VariableRef>> visitAnd(AndExpression andExpr)
        {
            foreach (var next in andExpr.Nexts)
            {
                next.Accept(this);
            }
            return variables;
        }

        public IDictionary<string, ICollection<VariableRef>> visitOr(OrExpression orExpr)
        {
            foreach (var next in orExpr.Nexts)
            {
                next.Accept(this);
            }
            return variables;
        }

        public IDictionary<string, ICollection<VariableRef>> visitExists(ExistsExpression exExpr)
        {
            // Only the first quantifier for a name registers it. A later exists or all with the
            // same name adds no reference, even with another domain, but its body is still
            // visited.
            if (!variables.ContainsKey(exExpr.VariableName))
            {
                variables.Add(exExpr.VariableName, new List<VariableRef>());
                // Writes the resolved module name back onto the expression itself, so later passes
                // see it filled in.
                exExpr.DomainModule = exExpr.DomainModule ?? Module.Name;
                //if domain module and domain doesn't exist, let it be reported by early lineariser - presence of bound variables is no error
                DomainType domainType;
                Module domainModule = null;
                if (Modules.ContainsKey(exExpr.DomainModule))
                {
                    domainModule = Modules[exExpr.DomainModule];
                }
                // Case-insensitive match against the DomainType names, so a domain spelled like a
                // primitive type is taken as that type without consulting any module.
                if (Enum.TryParse(exExpr.VariableDomain, true, out domainType))
                {
                    variables[exExpr.VariableName].Add(new VariableRef
                    {
                        DomainName = exExpr.VariableDomain,
                        Module = domainModule,
                        VariableName = exExpr.VariableName,
                        ParamNumber = 0,
                        DomainType = domainType,
                        Literal = null
                    });
                } else
                {
                    // An unknown module or domain leaves VARIABLE as the placeholder type instead
                    // of failing, as the comment above intends.
                    var domain = domainModule == null ? null : domainModule.FindDomain(exExpr.VariableDomain);
                    variables[exExpr.VariableName].Add(new VariableRef
                    {
                        DomainName = exExpr.VariableDomain,
                        Module = domainModule,
                        VariableName = exExpr.VariableName,
                        ParamNumber = 0,
                        DomainType = domain == null ? DomainType.VARIABLE : domain.Type,
                        Literal = null
                    });
                }
            }
            return exExpr.Next.Accept(this);
        }

        /// <summary>
        /// Same registration as visitExists, applied to universal quantifiers.
        /// </summary>
        public IDictionary<string, ICollection<VariableRef>> visitAll(AllExpression allExpr)
        {
            if (!variables.ContainsKey(allExpr.VariableName))
            {
                variables.Add(allExpr.VariableName, new List<VariableRef>());
                allExpr.DomainModule = allExpr.DomainModule ?? Module.Name;
                //if domain module and domain doesn't exist, let it be reported by early lineariser - presence of bound variables is no error
                DomainType domainType;
                Module domainModule = null;
                if (Modules.ContainsKey(allExpr.DomainModule))
                {
                    domainModule = Modules[allExpr.DomainModule];
                }
                if (Enum.TryParse(allExpr.VariableDomain, true, out domainType))
                {
                    variables[allExpr.VariableName].Add(new VariableRef
                    {
                        DomainName = allExpr.VariableDomain,
                        Module = domainModule,
                        VariableName = allExpr.VariableName,
                        ParamNumber = 0,
                        DomainType = domainType,
                        Literal = null
                    });
                } else
                {
                    var domain = domainModule == null ? null : domainModule.FindDomain(allExpr.VariableDomain);
                    variables[allExpr.VariableName].Add(new VariableRef
                    {
                        DomainName = allExpr.VariableDomain,
                        Module = domainModule,
                        VariableName = allExpr.VariableName,
                        ParamNumber = 0,
                        DomainType = domain == null ? DomainType.VARIABLE : domain.Type,
                        Literal = null
                    });
                }
            }
            return allExpr.Next.Accept(this);
        }
    }

    /// <summary>
    /// One occurrence of a variable: the module and literal it appears in, its argument position,
    /// and its domain name and primitive type.
    /// </summary>
    public class VariableRef
    {
        public Module Module { get; set; }
        public Literal Literal { get; set; }
        public int ParamNumber { get; set; }
        public string VariableName { get; set; }
        public string DomainName { get; set; }
        public DomainType DomainType { get; set; }

        /// <summary>
        /// Quantifier declarations are built with no literal and position 0, which is what this
        /// test recognises. Literal occurrences always carry their literal.
        /// </summary>
        public bool isBound()
        {
            return Literal == null && ParamNumber == 0;
        }
    }
}
