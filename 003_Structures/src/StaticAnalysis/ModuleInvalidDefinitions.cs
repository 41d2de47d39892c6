/*
 * Collects a module's analysis findings in six maps and uses their keys to filter invalid domains,
 * relations, rules and facts out of a module, either in place or into a new Module. Duplicates and
 * domain errors are keyed by name, so filtering drops every definition that shares that name.
 * Relations, rules and facts with errors are keyed by the object itself.
 */
using System.Collections.Generic;
using FourqlParser.Structures;

namespace FourqlParser.StaticAnalysis
{
    public class ModuleInvalidDefinitions
    {
        public IDictionary<string, ICollection<Domain>> DuplicatedDomains { get; set; }
        public IDictionary<string, ICollection<InvalidDefinition>> InvalidDomains { get; set; }

        public IDictionary<string, ICollection<Relation>> DuplicatedRelations { get; set; }
        public IDictionary<Relation, ICollection<InvalidDefinition>> InvalidRelations { get; set; }

        public IDictionary<Rule, ICollection<InvalidDefinition>> InvalidRules { get; set; }
        public IDictionary<Fact, ICollection<InvalidDefinition>> InvalidFacts { get; set; }

        public ModuleInvalidDefinitions()
        {
            DuplicatedDomains = new Dictionary<string, ICollection<Domain>>();
            DuplicatedRelations = new Dictionary<string, ICollection<Relation>>();

            InvalidRelations = new Dictionary<Relation, ICollection<InvalidDefinition>>();
            InvalidRules = new Dictionary<Rule, ICollection<InvalidDefinition>>();
            InvalidFacts = new Dictionary<Fact, ICollection<InvalidDefinition>>();
            InvalidDomains = new Dictionary<string, ICollection<InvalidDefinition>>();
        }

        /// <summary>
        /// Source and destination are the same module here. This works because each list is copied
        /// before filtering and the result is then reassigned.
        /// </summary>
        public void removeInvalidConstructions(Module module)
        {
            copyWithoutInvalidConstructions(module, module);
        }

        /// <summary>
        /// The copy shares Name, ParserContext and the element objects; only the four lists are
        /// new.
        /// </summary>
        public Module createCopyWithoutInvalidConstructions(Module module)
        {
            Module copy = new Module()
            {
                Name = module.Name,
                ParserContext = module.ParserContext
            };

            copyWithoutInvalidConstructions(module, copy);

            return copy;
        }

        public void copyWithoutInvalidConstructions(Module source, Module dest)
        {
            // Dropping by name also removes the first definition of a duplicated domain, since it
            // is stored under the same key as the later ones.
            dest.Domains = new List<Domain>(source.Domains).FindAll(domain => !DuplicatedDomains.ContainsKey(domain.Name) && !InvalidDomains.ContainsKey(domain.Name));
            dest.Relations = new List<Relation>(source.Relations).FindAll(relation => !DuplicatedRelations.ContainsKey(relation.Name) && !InvalidRelations.ContainsKey(relation));
            dest.Rules = new List<Rule>(source.Rules).FindAll(rule => !InvalidRules.ContainsKey(rule));
            dest.Facts = new List<Fact>(source.Facts).FindAll(fact => !InvalidFacts.ContainsKey(fact));
        }

        /// <summary>
        /// Counts dictionary entries, not messages: a relation with three messages adds one.
        /// </summary>
        public int ErrorCount()
        {
            return DuplicatedDomains.Count + DuplicatedRelations.Count + InvalidRelations.Count + InvalidFacts.Count + InvalidRules.Count + InvalidDomains.Count;
        }

        /// <summary>
        /// Sums the entries of five maps; InvalidDomains is not included in this sum.
        /// </summary>
        public int TotalErrorCount()
        {
            return DuplicatedDomains.Count + DuplicatedRelations.Count + InvalidRelations.Count + InvalidFacts.Count + InvalidRules.Count;
        }
    }
}
