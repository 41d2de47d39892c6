/*
 * Validates one literal against the relation it names in a given module and reports problems
 * through AnalysisUtils.pushError. Relation-level checks run first and stop at the first failure:
 * the relation must exist, must not be a domain relation when canBeDomain is false, must not be
 * duplicated or marked invalid, and must have as many parameters as the literal has values. Each
 * argument is then checked. Variables are rejected unless allowVariables is set, a repeated
 * variable must keep one primitive type, and a constant must match the parameter's primitive type
 * or the type of its named domain.
 */
using System.Collections.Generic;
using FourqlParser.Structures;
using System.Linq;
using FourqlParser.Structures.Print;

namespace FourqlParser.StaticAnalysis
{
    internal class LiteralAnalysis
    {
        /// <summary>
        /// allowVariables defaults to false, the case of facts; ExpressionAnalysis passes true for
        /// literals inside expressions. Errors for mismatched constants or disallowed variables do
        /// not stop the loop, so one call can report several of them.
        /// </summary>
        public static void checkLiteral(Module module, Literal literal, ICollection<InvalidDefinition> errors, bool allowVariables = false, bool canBeDomain = true)
        {
            Relation baseRelation = module.FindRelation(literal.RelationName);
            if (baseRelation == null)
            {
                AnalysisUtils.pushError(literal, string.Format("Invalid definition of literal '{0}' in module '{1}' - relation '{2}' does not exist in the module.", new ProgramPrinter(true).appendLiteralNoEnd(literal, "").Done(), module.Name, literal.RelationName), errors);
                return;
            }
            if (module.DomainRelations.Contains(baseRelation) && !canBeDomain)
            {
                AnalysisUtils.pushError(literal, string.Format("Invalid definition of literal '{0}' in module '{1}' - cannot use domain '{2}' as a relation in this context.", new ProgramPrinter(true).appendLiteralNoEnd(literal, "").Done(), module.Name, literal.RelationName), errors);
                return;
            }
            // Duplicated relations are keyed by name and invalid relations by the relation object,
            // hence the two different lookups.
            if (module.InvalidDefinitions.DuplicatedRelations.ContainsKey(literal.RelationName))
            {
                AnalysisUtils.pushError(literal, string.Format("Invalid definition of literal '{0}' in module '{1}' - relation '{2}' is defined more than once in the module and due to the errors cannot be used here.", new ProgramPrinter(true).appendLiteralNoEnd(literal, "").Done(), module.Name, literal.RelationName), errors);
                return;
            }
            if (module.InvalidDefinitions.InvalidRelations.ContainsKey(baseRelation))
            {
                AnalysisUtils.pushError(literal, string.Format("Invalid definition of literal '{0}' in module '{1}' - relation '{2}' was detected as invalid and due to that it cannot be used here.", new ProgramPrinter(true).appendLiteralNoEnd(literal, "").Done(), module.Name, literal.RelationName), errors);
                return;
            }
            // Arity is checked before the loop, so every index below Values.Count is a parameter
            // position of the relation.
            if (baseRelation.paramCount() != literal.Values.Count)
            {
                AnalysisUtils.pushError(literal, string.Format("Invalid definition of literal '{0}' in module '{1}' - base relation '{2}' has {3} arguments, but the literal has {4}.", new ProgramPrinter(true).appendLiteralNoEnd(literal, "").Done(), module.Name, literal.RelationName, baseRelation.paramCount(), literal.Values.Count), errors);
                return;
            }
            // Records the first-seen type of each variable within this literal, so the same
            // variable at positions of different types can be detected.
            Dictionary<string, DomainType> variables = new Dictionary<string, DomainType>();
            Dictionary<string, string> variableDomains = new Dictionary<string, string>();
            for (int paramIndex = 0; paramIndex < literal.Values.Count; paramIndex++)
            {
                ValueHolder value = literal.Values.ElementAt(paramIndex);
                if (value.Type == DomainType.VARIABLE)
                {
                    if (!allowVariables)
                    {
                        AnalysisUtils.pushError(literal, string.Format("Invalid definition of literal '{0}' in module '{1}' - facts can only have constant values as parameters while parameter no. {2} in the definition is a variable '{3}'.", new ProgramPrinter(true).appendLiteralNoEnd(literal, "").Done(), module.Name, paramIndex, value.valueAs<string>()), errors);
                    } else
                    {
                        string variable = value.valueAs<string>();
                        // Here a named domain takes precedence and the primitive declaration is
                        // the fallback; a named domain contributes its underlying type.
                        string domainName = baseRelation.DefinedDomains.ContainsKey(paramIndex) ? baseRelation.DefinedDomains[paramIndex] : null;
                        DomainType domain = domainName == null ? baseRelation.PrimitiveDomains[paramIndex] : module.FindDomain(domainName).Type;
                        // Example: a relation p whose first parameter is int and second is string,
                        // used as p(X, X). X is stored as int at index 0, and at index 1 the type
                        // string differs, so an error is reported.
                        if (variables.ContainsKey(variable))
                        {
                            DomainType prevType = variables[variable];
                            if (domain != prevType)
                            {
                                AnalysisUtils.pushError(literal, string.Format("Invalid definition of literal '{0}' in module '{1}' - fact uses two different primitive types (previously {2}, now {3}) for variable '{4}'.", new ProgramPrinter(true).appendLiteralNoEnd(literal, "").Done(), module.Name, DomainTypeUtils.getName(prevType), DomainTypeUtils.getName(domain), variable), errors);
                            }
                            else if (domainName != null && module.InvalidDefinitions.InvalidDomains.ContainsKey(domainName))
                            {
                                // This is reached only when a variable repeats with a matching
                                // type and a named domain. Unlike the type mismatch above, this
                                // error ends the whole check.
                                AnalysisUtils.pushError(literal, string.Format("Invalid definition of literal '{0}' in module '{1}' - domain '{2}' due to the errors cannot be used here.", new ProgramPrinter(true).appendLiteralNoEnd(literal, "").Done(), module.Name, domainName), errors);
                                return;
                            }
                        } else
                        {
                            variables.Add(variable, domain);
                            if (domainName != null)
                            {
                                variableDomains.Add(variable, domainName);
                            }
                        }
                    }
                } else
                {
                    // Constants are compared by exact type equality, with no conversion between
                    // types.
                    if (baseRelation.PrimitiveDomains.ContainsKey(paramIndex))
                    {
                        DomainType paramDomain = baseRelation.PrimitiveDomains[paramIndex];
                        if (value.Type != paramDomain)
                        {
                            AnalysisUtils.pushError(literal, string.Format("Invalid definition of literal '{0}' in module '{1}' - in the relation definition param no. {2} (Value='{3}') is of type '{4}' while in the literal it is '{5}'.", new ProgramPrinter(true).appendLiteralNoEnd(literal, "").Done(), module.Name, paramIndex, ValuePrinter.ToValueString(value), DomainTypeUtils.getName(paramDomain), DomainTypeUtils.getName(value.Type)), errors);
                        }
                    } else
                    {
                        // A position with no primitive declaration has a named domain, whose type
                        // comes from the module's domain definition.
                        string paramDomainName = baseRelation.DefinedDomains[paramIndex];
                        DomainType paramDomain = module.FindDomain(paramDomainName).Type;
                        if (value.Type != paramDomain) {
                            AnalysisUtils.pushError(literal, string.Format("Invalid definition of literal '{0}' in module '{1}' - in the relation definition param no. {2} (Value='{3}') is a part of domain '{4}' (type '{5}') while in the literal it is '{6}'.", new ProgramPrinter(true).appendLiteralNoEnd(literal, "").Done(), module.Name, paramIndex, ValuePrinter.ToValueString(value), paramDomainName, DomainTypeUtils.getName(paramDomain), DomainTypeUtils.getName(value.Type)), errors);
                        }
                    }
                }
            }
        }
    }
}
