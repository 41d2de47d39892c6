using FourqlModeler.Views.GraphExtensions.ExprGraph;
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace FourqlModeler.Views.GraphExtensions.WSMGraph
{
    /// <summary>
    /// Builds the world-state graph of one module from WsmData collected by WsmDataBuilder.
    /// </summary>
    public class WsmGraphBuilder
    {
        /** Builder */
        public static ExtendedGraph
        Build(Module module, WsmData wsmData, bool meldRuleVertices)
        {
            // The graph is constructed of the following vertices:
            //
            // - ModuleWsmVertex (top level of the graph)
            // - DomainsVertex (subordinate to the module; collapsible)
            // - DomainVertex (subordinate to domains, collapsible, one each domain)
            // - DomainValueVertex (subordinate to domain, one for each possible value)
            // - RelationsVertex (subordinate to the module; collapsible)
            // - RelationVertex (subordinate to relations, collapsible, one each relation)
            // - LiteralVertex (subordinate to relation, one for each literal)
            // - FactVertex (subordinate to literal, one for each fact)
            // - RuleFactVertex (subordinate to literal, one for each fact derived by a rule)
            // - RuleVertex (subordinate to rule fact vertex, one for each rule)

            var g = new ExtendedGraph();

            // Module vertex (container for all other vertices)
            var moduleVertex = new ModuleWsmVertex() { ModuleName = module.Name, Module = module };
            // The module vertex is the single root. The domains and relations branches hang off
            // it.
            g.AddVertex(moduleVertex);

            //##//
            //## Domains branch of the graph
            //##//
            Func<KeyValuePair<DomainType, ICollection<Object>>, bool> hasPrimitiveValues = domainEntry => domainEntry.Value.Count > 0;
            Func<KeyValuePair<Domain, ICollection<Object>>, bool> hasDefinedValues = domainEntry => domainEntry.Value.Count > 0;
            // These Where queries are lazy, so they are evaluated again by each Count and by each
            // foreach.
            var primDomainValues = wsmData.PrimitiveDomainValues.Where(hasPrimitiveValues);
            var definedDomainValues = wsmData.DefinedDomainValues.Where(hasDefinedValues);
            if (primDomainValues.Count() + definedDomainValues.Count() > 0)
            {
                // Add a branch for all domain types
                var domainsVertex = new DomainsVertex();
                g.AddVertex(domainsVertex);
                g.AddEdge(new ExtendedEdge(moduleVertex, domainsVertex));

                // Add domains for the primitive domain types
                foreach (var entry in primDomainValues)
                {
                    var type = entry.Key;
                    // Primitive types have no declared Domain, so a synthetic one without a
                    // ParserContext is built.
                    var domainName = DomainTypeUtils.getName(type);

                    // Create the domain
                    var domainVertex = new DomainVertex()
                    {
                        DomainName = domainName,
                        DomainPattern = "Base type",
                        DomainType = type,
                        Domain = new Domain()
                        {
                            Name = domainName,
                            ParserContext = null,
                            Type = type
                        }
                    };
                    g.AddVertex(domainVertex);
                    g.AddEdge(new ExtendedEdge(domainsVertex, domainVertex));

                    // Add the facts
                    foreach (var value in entry.Value)
                    {
                        var valueVertex =
                            new DomainValueVertex() { Value = value };
                        g.AddVertex(valueVertex);
                        g.AddEdge(new ExtendedEdge(domainVertex, valueVertex));
                    }
                }

                // Add domains for the user-defined domain types
                foreach (var entry in definedDomainValues)
                {
                    // The indexer throws if the domain has no type entry. WsmDataBuilder always
                    // adds the type and values entries together.
                    var type = wsmData.DefinedDomainTypes[entry.Key];

                    // Create the domain and add it to the graph etc
                    var domainVertex = new DomainVertex()
                    {
                        DomainName = entry.Key.Name,
                        DomainPattern = new ProgramPrinter(false).append(entry.Key, "", false, false).Done(),
                        DomainType = type,
                        Domain = new Domain()
                        {
                            Name = entry.Key.Name,
                            ParserContext = entry.Key.ParserContext,
                            Type = type
                        }
                    };
                    g.AddVertex(domainVertex);
                    g.AddEdge(new ExtendedEdge(domainsVertex, domainVertex));

                    // Add its values
                    foreach (var value in entry.Value)
                    {
                        var valueVertex =
                            new DomainValueVertex() { Value = value };
                        g.AddVertex(valueVertex);
                        g.AddEdge(new ExtendedEdge(domainVertex, valueVertex));
                    }
                }
            }

            //##//
            //## Relations part of the graph
            //##//
            if (wsmData.RelationFacts.Count > 0)
            {
                // Keep track of rules
                var handledRules = new Dictionary<Rule, ExtendedVertex>();

                // Create the relations vertex and attach it to the module
                var relationsVertex = new RelationsVertex();
                g.AddVertex(relationsVertex);
                g.AddEdge(new ExtendedEdge(moduleVertex, relationsVertex));

                // For each relation, create a vertex an hang it onto the relations vertex
                foreach (var entry in wsmData.RelationFacts)
                {
                    var relation = entry.Key;
                    var relationVertex = new RelationVertex()
                    {
                        RelationName = relation.Name,
                        RelationPattern = new ProgramPrinter(false).append(relation, "", false, false).Done(),
                        Relation = relation
                    };
                    g.AddVertex(relationVertex);
                    g.AddEdge(new ExtendedEdge(relationsVertex, relationVertex));

                    // For each literal, create a vertex and hang it onto the relation
                    foreach (var literalEntry in entry.Value)
                    {
                        var literal = literalEntry.Key;
                        var literalVertex = new ExprGraph.LiteralVertex()
                        {
                            Literal = literal,
                            ModuleName = module.Name,
                            Pattern = $"{module.Name}.{new ExprPrinter("", false).visitLiteral(literal).ToString()}",
                        };
                        g.AddVertex(literalVertex);
                        g.AddEdge(new ExtendedEdge(relationVertex, literalVertex));

                        // Keep track of the logic value of the things below this literal
                        LogicValue? literalLogicValue = null;

                        // For each fact, create a vertex and hang it onto the literal
                        foreach (var fact in literalEntry.Value.Facts)
                        {
                            var factVertex = new FactVertex()
                            {
                                Fact = fact,
                                Pattern = $"{module.Name}.{new ExprPrinter("", false).visitLiteral(fact).ToString()}",
                                Value = fact.IsNegative ? LogicValue.FALSE : LogicValue.TRUE
                            };
                            g.AddVertex(factVertex);
                            g.AddEdge(new ExtendedEdge(literalVertex, factVertex));

                            literalLogicValue = literalLogicValue == null ? fact.Value :
                                literalLogicValue.Value == fact.Value ? literalLogicValue.Value : LogicValue.INCONSISTENT;
                        }

                        // For each rule-fact, create a vertex and hang it onto the literal and 
                        // also either on the rule
                        foreach (var ruleEntry in literalEntry.Value.RuleFacts)
                        {
                            var rule = ruleEntry.Key;
                            var fact = ruleEntry.Value;

                            // Create the rulefact vertex and hang it onto the literal
                            var ruleFactVertex = new RuleFactVertex()
                            {
                                ModuleName = module.Name,
                                Rule = rule,
                                Fact = fact,
                                Pattern = $"{module.Name}.{new ExprPrinter("", false).visitLiteral(fact).ToString()}",
                                Value = fact.Value
                            };
                            g.AddVertex(ruleFactVertex);
                            g.AddEdge(new ExtendedEdge(literalVertex, ruleFactVertex));

                            // Create the rule vertex unless if one exists to the rule.
                            if (!handledRules.ContainsKey(rule))
                            {
                                var ruleVertex = new RuleVertex()
                                {
                                    HeadPattern = new ProgramPrinter(false).appendFactNoEnd(rule.Head, "").Done(),
                                    BodyPattern = new ExprPrinter("", false).ConvertExpr(rule.Body, true).ToString(),
                                    Rule = rule,
                                    ModuleName = module.Name,
                                    ToolTip = $"From the rule:\n{new ProgramPrinter(true).append(rule, "", true, true).Done()}"
                                };
                                g.AddVertex(ruleVertex);
                                handledRules.Add(rule, ruleVertex);
                            }
                            // The edge is added before a non-melded rule is removed from the map.
                            g.AddEdge(new ExtendedEdge(ruleFactVertex, handledRules[rule]));

                            // If not merging, remove the item from the handled rules so the same
                            // rule will create a new vertex the next time we access it.
                            if (!meldRuleVertices)
                            {
                                handledRules.Remove(rule);
                            }

                            literalLogicValue = literalLogicValue == null ? fact.Value :
                                literalLogicValue.Value == fact.Value ? literalLogicValue.Value : LogicValue.INCONSISTENT;
                        }

                        // Update the logic value of the literal
                        literalVertex.LogicValue = literalLogicValue.Value;
                    }
                }
            }

            return g;
        }
    }
}
