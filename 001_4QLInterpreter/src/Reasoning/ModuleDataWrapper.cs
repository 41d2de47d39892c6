/*
 * Holds the working model of one module: a value set for each domain and, for each relation, a
 * table from argument tuples to a four-valued LogicValue. Initialize must run first. It creates
 * the user domains, one empty set per DomainType and the relation tables, then loads facts and
 * collects rule-head constants. AddFact later merges literals into the tables and reports whether
 * each was added, changed or unchanged, and GetLiteraValue answers queries. InternalModuleWrapper
 * sends queries to an internal module instead.
 */
using System.Collections.Generic;
using System.Linq;
using FourqlParser.Structures;
using FourqlParser.StaticAnalysis;
using System;

namespace FourQLInterpreter.Reasoning
{
    public class ModuleDataWrapper
    {
        public Module Module { get; private set; }

        /**
            DomainName => Set of possible values
        */
        public IDictionary<string, ISet<ValueHolder>> DomainDict { get; private set; }

        /**
            relationName => data of relation
        */
        public IDictionary<string, RelationData> RelationDataDict { get; private set; }

        private IDictionary<string, Relation> _relationDict = new Dictionary<string, Relation>();

        public ModuleDataWrapper(Module module)
        {
            Module = module;
        }

        /// <summary>
        /// Relations must exist before facts and rule heads are read, since both look them up in
        /// RelationDataDict and _relationDict. A user domain named like a predefined one is
        /// replaced by an empty set in the second step.
        /// </summary>
        public void Initialize()
        {
            DomainDict = new Dictionary<string, ISet<ValueHolder>>();
            RelationDataDict = new Dictionary<string, RelationData>();

            //add domains 
            foreach (var domain in Module.Domains)
                AddDomain(domain);

            // Add predefined domains
            AddPredefinedDomains();

            // Add Relations
            foreach (var relation in Module.Relations)
                AddRelation(relation);

            foreach (var fact in Module.Facts)
                AddFact(fact, true);

            foreach (var rule in Module.Rules)
                AddConstantsFromHead(rule.Head);
        }

        /// <summary>
        /// Constant arguments of a rule head go into the domain of their position, and variables
        /// are skipped. A position in PrimitiveDomains uses the predefined domain of its type; any
        /// other uses the domain from DefinedDomains.
        /// </summary>
        private void AddConstantsFromHead(Fact head)
        {
            var relation = _relationDict[head.RelationName];
            for (var i = 0; i < head.Values.Count; i++)
            {
                if (head.Values[i].Type.Equals(DomainType.VARIABLE))
                    continue;
                if (relation.PrimitiveDomains.ContainsKey(i))
                {
                    AddToDomain(DomainTypeUtils.getName(relation.PrimitiveDomains[i]), head.Values[i]);
                }
                else
                {
                    AddToDomain(relation.DefinedDomains[i], head.Values[i]);
                }
            }
        }

        private void AddPredefinedDomains()
        {
            foreach (DomainType type in Enum.GetValues(typeof(DomainType)))
            {
                DomainDict[DomainTypeUtils.getName(type)] = new HashSet<ValueHolder>();
            }
        }

        /// <summary>
        /// Stores the fact as TRUE, or as FALSE when negative, merged with any existing value. Its
        /// values are then added to the domains of their positions if addToDomain is set or a
        /// domain shares the relation's name, even when the literal did not change.
        /// </summary>
        public FactResult AddFact(Fact fact, bool addToDomain = true)
        {
            var result = AddLiteral(RelationDataDict[fact.RelationName], fact.CreateLiteralOfFact(), !fact.IsNegative);
           var relation = _relationDict[fact.RelationName];

            if (addToDomain || DomainDict.ContainsKey(fact.RelationName)) {
                for (var i = 0; i < fact.Values.Count; i++)
                {
                    if (relation.PrimitiveDomains.ContainsKey(i))
                    {
                        AddToDomain(DomainTypeUtils.getName(relation.PrimitiveDomains[i]), fact.Values[i]);
                    }
                    else
                    {
                        AddToDomain(relation.DefinedDomains[i], fact.Values[i]);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns FACT_ADDED for a new tuple and FACT_CHANGED when merging moved its value; for
        /// example, TRUE plus a negative fact becomes INCONSISTENT. Otherwise it returns NO_CHANGE.
        /// </summary>
        FactResult AddLiteral(RelationData relationData, Literal literal, bool value)
        {
            if (relationData.Data.ContainsKey(literal.Values))
            {
                var currentResult = relationData.Data[literal.Values];
                var possiblyNewValue = DetermineValue(value, currentResult);
                relationData.Data[literal.Values] = possiblyNewValue;
                return possiblyNewValue.Equals(currentResult) ? FactResult.NO_CHANGE : FactResult.FACT_CHANGED;
            }
            else
            {
                relationData.Data[literal.Values] = FromBoolean(value);
                return FactResult.FACT_ADDED;
            }
        }

        public void ClearRelation(string name, ICollection<LogicValue> valuesToLeave = null)
        {
            RelationDataDict[name].Clear(valuesToLeave);
        }

        private static LogicValue FromBoolean(bool value)
        {
            if (value) return LogicValue.TRUE;
            return LogicValue.FALSE;
        }

        /// <summary>
        /// Same polarity keeps TRUE or FALSE, and opposite polarity gives INCONSISTENT. A stored
        /// UNKNOWN or INCONSISTENT always yields INCONSISTENT.
        /// </summary>
        private static LogicValue DetermineValue(bool value, LogicValue currentValue)
        {
            switch (currentValue)
            {
                case LogicValue.FALSE: return value ? LogicValue.INCONSISTENT : LogicValue.FALSE;
                case LogicValue.TRUE: return value ? LogicValue.TRUE : LogicValue.INCONSISTENT;
            }
            return LogicValue.INCONSISTENT;
        }

        private void AddToDomain(string domainName, ValueHolder value)
        {
            DomainDict[domainName].Add(value);
        }

        void AddRelation(Relation relation)
        {
            RelationDataDict[relation.Name] = new RelationData
            {
                RelationName = relation.Name,
            };
            _relationDict[relation.Name] = relation;
        }

        void AddDomain(Domain domain)
        {
            DomainDict[domain.Name] = new HashSet<ValueHolder>();
        }

        /// <summary>
        /// Returns the stored set itself, not a copy. It is the variable's named domain, or the
        /// predefined domain of its type when the name is null.
        /// </summary>
        public IEnumerable<ValueHolder> GetVariableDomainValues(VariableRef variable)
        {
            if (variable.Module.Name != Module.Name)
                throw new System.Exception("Internal error");

            if (variable.DomainName == null)
                return DomainDict[DomainTypeUtils.getName(variable.DomainType)];
            return DomainDict[variable.DomainName];
        }

        /// <summary>
        /// For a domain name only the first value is tested for membership, so values must be
        /// non-empty. Otherwise the relation table answers, giving UNKNOWN for an absent tuple.
        /// </summary>
        public virtual LogicValue GetLiteraValue(string literalName, IList<ValueHolder> values)
        {
            if (DomainDict.ContainsKey(literalName))
            {
                if (DomainDict[literalName].Contains(values.First()))
                {
                    return LogicValue.TRUE;
                }
                return LogicValue.FALSE;
            }
            return RelationDataDict[literalName].GetLogicValue(values);
        }

        /// <summary>
        /// Each import is a (module name, domain name) pair. UnionWith copies only the elements
        /// present now, so imported modules must be filled first, and later additions there are not
        /// seen here.
        /// </summary>
        public void FillImportedDomains(IDictionary<string, ModuleDataWrapper> modules)
        {
            foreach(var domain in Module.Domains)
            {
                if (domain.Imports != null)
                {
                    foreach(var imp in domain.Imports)
                    {
                        DomainDict[domain.Name].UnionWith(modules[imp.Item1].DomainDict[imp.Item2]);
                    }
                }
            }
        }
    }


    public class RelationData
    {
        /// <summary>
        /// The content-based ListComparer lets a freshly built value list find an existing tuple.
        /// </summary>
        public IDictionary<IList<ValueHolder>, LogicValue> Data = new Dictionary<IList<ValueHolder>, LogicValue>(new ListComparer<ValueHolder>());

        public string RelationName { get; set; }

        internal LogicValue GetLogicValue(IList<ValueHolder> valueList)
        {
            if (Data.ContainsKey(valueList))
            {
                return Data[valueList];
            }
            return LogicValue.UNKNOWN;
        }

        /// <summary>
        /// Null removes every tuple. Otherwise only tuples whose value is in valuesToLeave survive;
        /// for example, {TRUE} drops the FALSE and INCONSISTENT ones. The rebuilt dictionary needs
        /// its own ListComparer to keep lookups content-based.
        /// </summary>
        public void Clear(ICollection<LogicValue> valuesToLeave = null)
        {
            if(valuesToLeave == null )
            {
                Data.Clear();
            } 
            else
            {
       
                Data = Data.Where(d => valuesToLeave.Contains(d.Value)).ToDictionary(d => d.Key, d => d.Value, new ListComparer<ValueHolder>());
            }
        }

        public override String ToString()
        {
            var str = new System.Text.StringBuilder();
            foreach (var p in Data)
            {
                str.Append(RelationName).Append("(");
                foreach (var v in p.Key)
                {
                    str.Append(v.ToString()).Append(",");
                }
                str.Append(") : ").Append(p.Value.ToString());
                str.AppendLine();
            }
            return str.ToString();
        }

        class ListComparer<T> : IEqualityComparer<IList<T>>
        {
            public bool Equals(IList<T> x, IList<T> y)
            {
                return x.SequenceEqual<T>(y);
            }

            /// <summary>
            /// XOR ignores order, so (a,b) and (b,a) share a hash and Equals separates them; (a,a)
            /// hashes to 0.
            /// </summary>
            public int GetHashCode(IList<T> obj)
            {
                var code = 0;
                foreach (var i in obj)
                    code ^= i.GetHashCode();
                return code;
            }
        }
    }

    public class InternalModuleWrapper : ModuleDataWrapper
    {
        private InternalModules.InternalModule _internalModule;

        public InternalModuleWrapper(InternalModules.InternalModule module) : base(module)
        {
            _internalModule = module;
        }

        public override LogicValue GetLiteraValue(string literalName, IList<ValueHolder> values)
        {
            return _internalModule.GetLiteralValue(literalName, values);
        }
    }
}
