/*
 * Holds everything defined in one module: domains, relations, rules and facts, the domain-derived
 * relations and rules, and any invalid definitions found. The constructor fills every collection
 * with an empty list so lookups can run on a fresh module, and the Find methods search by name.
 */
using FourqlParser.StaticAnalysis;
using FourqlParser.Structures.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;


namespace FourqlParser.Structures {
    public class Module : OutputSource {
        public string Name {
            get;
            set;
        }

        public bool IsInternalExternal {
            get;
            set;
        }

        public ICollection<Domain> Domains {
            get;
            set;
        }

        public ICollection<Relation> Relations {
            get;
            set;
        }

        public ICollection<Relation> DomainRelations {
            get;
            set;
        }

        public ICollection<Rule> Rules {
            get;
            set;
        }

        public ICollection<Rule> DomainRules {
            get;
            set;
        }

        public ICollection<Fact> Facts {
            get;
            set;
        }

        public ModuleInvalidDefinitions InvalidDefinitions {
            get;
            set;
        }

        public Module() {
            Domains = new List<Domain>();
            Relations = new List<Relation>();
            Rules = new List<Rule>();
            Facts = new List<Fact>();
            InvalidDefinitions = new ModuleInvalidDefinitions();
            this.DomainRelations = new List<Relation>();

            DomainRules = new List<Rule>();
        }

        public Domain FindDomain(string domainName) {
            // Returns the first domain with that name, or null.
            return Domains.Where(dom => dom.Name.Equals(domainName)).FirstOrDefault();
        }

        public Relation FindRelation(string relationName) {
            // Relations is searched before DomainRelations, so an ordinary relation wins over a
            // domain relation with the same name; the result is null when neither has it.
            return Relations.Concat(DomainRelations).Where(rel => rel.Name.Equals(relationName)).FirstOrDefault();
        }

        /// <summary>
        /// Searches only Rules, not DomainRules, by head relation name; returns a new list, empty
        /// when nothing matches.
        /// </summary>
        public ICollection<Rule> FindRules(string relationName) {
            List<Rule> rules = new List<Rule>();

            foreach (Rule rule in Rules) {
                if (rule.Head.RelationName.Equals(relationName))
                    rules.Add(rule);
            }
            return rules;
        }
    }
}
