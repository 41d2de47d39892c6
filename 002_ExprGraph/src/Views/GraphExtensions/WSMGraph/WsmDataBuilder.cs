using System;
using System.Collections.Generic;
using System.Linq;
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using FourqlModeler.Communication;
using FourqlModeler.Communication.Import;
using FourqlModeler.Calculcations;
using FourqlModeler.Calculcations.Communication;

namespace FourqlModeler.Views.GraphExtensions.WSMGraph
{
    /// <summary>
    /// Collects a module's domain values, given facts and rule-derived facts for the world-state
    /// graph. It uses queries to the application client and local calculations.
    /// </summary>
    public class WsmDataBuilder
    {
        public static WsmData Build(Module module)
        {
            var wsmData = new WsmData
            {
                ModuleName = module.Name
            };
            wsmData = BuildPrimitiveDomains(module, wsmData);
            wsmData = BuildDomains(module, wsmData);
            BuildRelations(module, wsmData);
            return wsmData;
        }

        private static WsmData BuildPrimitiveDomains(Module module, WsmData wsmData)
        {
            // Each DomainType except VARIABLE is queried as a one-argument relation named by the
            // lower-cased type name over the variable X. Only types that return values are
            // recorded.
            foreach (DomainType enumType in Enum.GetValues(typeof(DomainType)))
            {
                if (enumType.Equals(DomainType.VARIABLE))
                    continue;

                // The HashSet drops duplicate values returned across rows.
                var values = new HashSet<object>();

                String query = $"{module.Name}.{ModuleCalcDataUtils.ExprToString(new Literal() { RelationName = enumType.ToString().ToLower(), Values = { new ValueHolder("X", DomainType.VARIABLE) } })}";
                Result queryRes = ApplicationClient.Instance.Query(query, false);
                foreach (var row in queryRes.Rows)
                {
                    // Only the first column of each row is used, i.e. the binding of X.
                    values.Add(row.Values[0]);
                }

                if (values.Count>0)
                    wsmData.PrimitiveDomainValues.Add(enumType, values);
            }
            return wsmData;
        }

        private static WsmData BuildDomains(Module module, WsmData wsmData)
        {
            foreach (var domain in module.Domains)
            {
                var values = new HashSet<object>();
                // Both dictionaries get the same key, even when the domain has no values. A
                // repeated domain would make Add throw.
                wsmData.DefinedDomainTypes.Add(domain, domain.Type);
                wsmData.DefinedDomainValues.Add(domain, values);

                String query = $"{module.Name}.{ModuleCalcDataUtils.ExprToString(new Literal() { RelationName = domain.Name, Values = { new ValueHolder("X", DomainType.VARIABLE) } })}";
                Result queryRes = ApplicationClient.Instance.Query(query, true);
                foreach (var row in queryRes.Rows)
                {
                    values.Add(row.Values[0]);
                }
            }

            return wsmData;
        }

        private static WsmData BuildRelations(Module module, WsmData wsmData)
        {
            if (module.Relations.Count > 0)
            {
                foreach (var relation in module.Relations)
                {
                    //contains the subsets of facts for a given relation?
                    var literalFacts = new Dictionary<Literal, LiteralFacts>();
                    // Add throws if the same relation appears twice.
                    wsmData.RelationFacts.Add(relation, literalFacts);

                    //add provided facts
                    foreach (var fact in module.Facts.Where(fact => fact.RelationName.Equals(relation.Name)))
                    {
                        // Facts with equal literals share one LiteralFacts entry.
                        var factLiteral = fact.CreateLiteralOfFact();
                        if (!literalFacts.ContainsKey(factLiteral))
                            literalFacts.Add(factLiteral, new LiteralFacts(factLiteral));

                        literalFacts[factLiteral].Facts.Add(fact);
                    }

                    #region EVALUATE FACTS FOR EVERY PASSIBLE LITERAL
                    //build a literal R(X0, X1, ..., Xn) for every relation R(p0, p1, ..., pn) from the module
                    //! means, that the X0...Xn are of type VARIABLE
                    var relationLiteral = BuildRelationLiteral(relation, module);

                    //evaluate all obvious facts (that have no rules with them in the head)
                    var calculcations = new CalcExprExecutor();
                    // Each result row becomes a literal key with no facts yet. Rule facts below
                    // can attach only to such keys or to keys from given facts.
                    var calcresult = calculcations.Execute(relationLiteral.Accept(new ExprPrinter("", true, "OR", "AND", "NOT")).ToString(), module, ModuleRepository.Instance.Modules, new[] { LogicValue.FALSE, LogicValue.UNKNOWN });
                    foreach (var row in calcresult.Rows)
                    {
                        //create variable setter for Literal R(X0, X1, ..., Xn) => outRes = new Literal R(p0, p1, ..., pn)
                        var valueEnum = row.Values.GetEnumerator();
                        var fieldEnum = calcresult.Fields.GetEnumerator();
                        var varmap = new Dictionary<string, ValueHolder>();

                        // Values are paired with fields by position and stop at the shorter of the
                        // two.
                        while (valueEnum.MoveNext() && fieldEnum.MoveNext())
                        {
                            varmap.Add(fieldEnum.Current.Name, new ValueHolder(valueEnum.Current, fieldEnum.Current.Type));
                        }

                        var outRes = new ExprValueSetter(varmap).SetInFact(new Fact()
                        {
                            RelationName = relationLiteral.RelationName,
                            Values = relationLiteral.Values
                        });
                        outRes.Value = row.Value;
                        var factLiteral = outRes.CreateLiteralOfFact();
                        if (!literalFacts.ContainsKey(factLiteral))
                            literalFacts.Add(factLiteral, new LiteralFacts(factLiteral));
                    }
                    #endregion

                    #region EVALUATE RULE FACTS

                    foreach (var rule in module.Rules.Where(rule => rule.Head.RelationName.Equals(relation.Name)))
                    {
                        wsmData.Rules.Add(rule);

                        //calculate the head facts of rules
                        var ruleCalculations = new CalcExprExecutor();
                        var ruleResult = ruleCalculations.Execute(rule, module, ModuleRepository.Instance.Modules, new[] { LogicValue.FALSE, LogicValue.UNKNOWN });
                        foreach (var row in ruleResult.Rows)
                        {
                            //create variable setter for Literal R(X0, X1, ..., Xn) => outRes = new Literal R(p0, p1, ..., pn)
                            var valueEnum = row.Values.GetEnumerator();
                            var fieldEnum = ruleResult.Fields.GetEnumerator();
                            var varmap = new Dictionary<string, ValueHolder>();

                            while (valueEnum.MoveNext() && fieldEnum.MoveNext())
                            {
                                varmap.Add(fieldEnum.Current.Name, new ValueHolder(valueEnum.Current, fieldEnum.Current.Type));
                            }

                            var outRes = new ExprValueSetter(varmap).SetInFact(rule.Head);
                            // An INCONSISTENT row stays INCONSISTENT. Any other row value is
                            // replaced by TRUE, or by FALSE for a negated head.
                            outRes.Value = row.Value == LogicValue.INCONSISTENT
                                ? LogicValue.INCONSISTENT
                                : rule.Head.IsNegative ? LogicValue.FALSE : LogicValue.TRUE;
                            var factLiteral = outRes.CreateLiteralOfFact();
                            // Only one fact per rule per literal is kept, so later rows of the
                            // same rule for that literal are dropped.
                            if(literalFacts.ContainsKey(factLiteral) && !literalFacts[factLiteral].RuleFacts.ContainsKey(rule))
                                literalFacts[factLiteral].RuleFacts.Add(rule, outRes);
                        }
                    }

                    //Remove literal sets that have zero facts/rule facts related to it
                    IEnumerable<Literal> redundantLiterals = from l in literalFacts
                                                             where l.Value.Facts.Count == 0 && l.Value.RuleFacts.Count == 0
                                                             select l.Key;

                    // ToList materialises the lazy query before removing, so the dictionary is not
                    // changed while it is being enumerated.
                    foreach (var literal in redundantLiterals.ToList())
                    {
                        literalFacts.Remove(literal);
                    }

                    #endregion
                }
            }
            return wsmData;
        }

        private static Literal BuildRelationLiteral(Relation relation, Module module)
        {

            var list = new List<ValueHolder>();
            // A relation with no parameters gives a literal with an empty value list.
            for (int i = 0; i < relation.paramCount(); ++i)
            {
                list.Add(new ValueHolder("X" + i, DomainType.VARIABLE));
            }

            return new Literal()
            {
                RelationName = relation.Name,
                Values = list
            };
        }
    }

    /// <summary>
    /// All collections start empty and are filled by WsmDataBuilder.
    /// </summary>
    public class WsmData
    {
        public String ModuleName { get; set; }
        //are necessary for creating of new facts
        public IDictionary<Domain, DomainType> DefinedDomainTypes { get; set; }
        public IDictionary<DomainType, ICollection<Object>> PrimitiveDomainValues { get; set; }
        public IDictionary<Domain, ICollection<Object>> DefinedDomainValues { get; set; }
        public ICollection<Rule> Rules { get; set; }
        public IDictionary<Relation, IDictionary<Literal, LiteralFacts>> RelationFacts { get; set; }
        public WsmData()
        {
            this.DefinedDomainTypes = new Dictionary<Domain, DomainType>();
            this.PrimitiveDomainValues = new Dictionary<DomainType, ICollection<Object>>();
            this.DefinedDomainValues = new Dictionary<Domain, ICollection<Object>>();
            this.Rules = new HashSet<Rule>();
            this.RelationFacts = new Dictionary<Relation, IDictionary<Literal, LiteralFacts>>();
        }
    }

    /// <summary>
    /// Groups the given facts and the rule-derived facts for one literal. At most one rule fact is
    /// kept per rule.
    /// </summary>
    public class LiteralFacts
    {
        public Literal Literal { get; set; }
        public ICollection<Fact> Facts { get; set; }
        public IDictionary<Rule, Fact> RuleFacts { get; set; }
        public LiteralFacts(Literal literal)
        {
            this.Literal = literal;
            this.Facts = new List<Fact>();
            this.RuleFacts = new Dictionary<Rule, Fact>();
        }
    }
}
