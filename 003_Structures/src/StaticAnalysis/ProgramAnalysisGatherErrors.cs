/*
 * Checks modules for invalid domains, relations, facts and rules and records each problem in the
 * module's InvalidDefinitions maps instead of stopping, so later steps can filter out or report
 * everything at once. The methods are public and called one by one. The domain checks must come
 * before checkForInvalidRelations, which reads DuplicatedDomains and InvalidDomains to flag
 * relations over those domains. Rule checks take the full module map and the names of duplicated
 * modules, and module cycles are still reported by throwing.
 */
using System;
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using System.Collections.Generic;
using System.Text;

namespace FourqlParser.StaticAnalysis
{
    public class ProgramAnalysisGatherErrors
    {
        /// <summary>
        /// checkDomainImports is not called here, so InvalidDomains only holds import errors if
        /// that method ran beforehand.
        /// </summary>
        public void checkForInvalidDefinitions(Module module)
        {
            checkForInvalidDomains(module);

            checkForInvalidRelations(module);
            checkForInvalidFacts(module);
        }

        /// <summary>
        /// Each failing import adds one entry under the domain's name and the loop moves on to the
        /// next import, so one domain can collect several messages. The checks run in the order:
        /// module exists, not its own module, domain exists, same Type. Each import stops at its
        /// first failure.
        /// </summary>
        public void checkDomainImports(Module module, IDictionary<string, Module> moduleMap)
        {
            foreach (Domain domain in module.Domains)
            {
                // check imports
                if (domain.Imports != null)
                {
                    foreach (Tuple<string, string> import in domain.Imports)
                    {
                        String moduleName = import.Item1;

                        if (!moduleMap.ContainsKey(moduleName))
                        {
                            InvalidDefinitionUtils.addErrors(
                                module.InvalidDefinitions.InvalidDomains,
                                domain.Name,
                                new InvalidDefinition()
                                {
                                    ErrorSource = domain,
                                    Message = String.Format("Module '{0}' from definition of domain '{1}' in module '{2}' doesn't exist.", moduleName, domain.Name, module.Name)
                                });
                            continue;
                        }

                        if (moduleName.Equals(module.Name))
                        {
                            String message = String.Format("Error in definition of domain '{0}' in module '{1}' : Cannot import values from domain in the same module!", domain.Name, module.Name);
                            InvalidDefinitionUtils.addErrors(module.InvalidDefinitions.InvalidDomains, domain.Name, new InvalidDefinition() { ErrorSource = domain, Message = message });
                            continue;
                        }

                        // The indexer cannot miss here, because absent module names were recorded
                        // and skipped above.
                        Domain importedDomain = moduleMap[moduleName].FindDomain(import.Item2);

                        if (importedDomain == null)
                        {
                            String message = String.Format("Imported domain '{0}' doesn't exist in module '{1}'.", import.Item2, moduleName);
                            InvalidDefinitionUtils.addErrors(module.InvalidDefinitions.InvalidDomains, domain.Name, new InvalidDefinition() { ErrorSource = domain, Message = message });
                            continue;
                        }

                        if (!domain.Type.Equals(importedDomain.Type))
                        {
                            String message = String.Format("Type mismatch: imported domain '{0}.{1}' has type {2}, expected {3}.", import.Item1, import.Item2, importedDomain.Type, domain.Type);
                            InvalidDefinitionUtils.addErrors(module.InvalidDefinitions.InvalidDomains, domain.Name, new InvalidDefinition() { ErrorSource = domain, Message = message });
                            continue;
                        }
                    }
                }
            }
        }



        public void checkForInvalidDomains(Module module)
        {
            Dictionary<string, Domain> definedDomains = new Dictionary<string, Domain>();

            foreach (Structures.Domain domain in module.Domains)
            {
                if (definedDomains.ContainsKey(domain.Name))
                {
                    // The first definition of a name stays in definedDomains, and on the second,
                    // addErrorsWithDesc stores it ahead of the duplicate. Example: three domains
                    // named d give DuplicatedDomains[d] = [first, second, third].
                    InvalidDefinitionUtils.addErrorsWithDesc(module.InvalidDefinitions.DuplicatedDomains, domain.Name, definedDomains[domain.Name], domain);
                }
                else
                {
                    definedDomains.Add(domain.Name, domain);
                }
            }
        }

        public void checkForInvalidRelations(Module module)
        {
            // All names are gathered first, so relations may use domains declared later.
            HashSet<string> definedDomains = new HashSet<string>();
            foreach (Domain d in module.Domains)
            {
                definedDomains.Add(d.Name);
            }

            Dictionary<string, Relation> definedRelations = new Dictionary<string, Relation>();
            foreach (Relation rel in module.Relations)
            {
                if (definedRelations.ContainsKey(rel.Name))
                {
                    // Duplicates are recorded like domains, with the first definition first. A
                    // duplicate's argument domains are then not examined.
                    InvalidDefinitionUtils.addErrorsWithDesc(module.InvalidDefinitions.DuplicatedRelations, rel.Name, definedRelations[rel.Name], rel);
                    continue;
                }
                
                // A relation whose name clashes with a domain is not added to definedRelations. A
                // later relation of that name is therefore judged on its own rather than as a
                // duplicate.
                if (definedDomains.Contains(rel.Name))
                {
                    String message = String.Format("Invalid definition of relation '{0}' in module '{1}' - Domain with the same name exists in the module.", rel.Name, module.Name);
                    InvalidDefinitionUtils.addErrors(module.InvalidDefinitions.InvalidRelations, rel, new InvalidDefinition() { ErrorSource = rel, Message = message });

                    continue;
                }

                definedRelations.Add(rel.Name, rel);

                // Each argument yields at most one message, chosen in order: missing domain,
                // duplicated domain, domain with errors. e.Key is the argument number shown in the
                // message.
                foreach (KeyValuePair<int, string> e in rel.DefinedDomains)
                {
                    if (!definedDomains.Contains(e.Value))
                    {
                        String message = String.Format("Invalid definition of relation '{0}' in module '{1}' - domain '{2}' (argument no. {3}) does not exist in the module.", rel.Name, module.Name, e.Value, e.Key);
                        InvalidDefinitionUtils.addErrors(module.InvalidDefinitions.InvalidRelations, rel, new InvalidDefinition() { ErrorSource = rel, Message = message });
                    }
                    else if (module.InvalidDefinitions.DuplicatedDomains.ContainsKey(e.Value))
                    {
                        String message = String.Format("Invalid definition of relation '{0}' in module '{1}' - domain '{2}' (argument no. {3}) was considered a duplicate and thus cannot be used here until fixed.", rel.Name, module.Name, e.Value, e.Key);
                        InvalidDefinitionUtils.addErrors(module.InvalidDefinitions.InvalidRelations, rel, new InvalidDefinition() { ErrorSource = rel, Message = message });
                    }
                    else if (module.InvalidDefinitions.InvalidDomains.ContainsKey(e.Value))
                    {
                        String message = String.Format("Invalid definition of relation '{0}' in module '{1}' - domain '{2}' (argument no. {3}) has errors and thus cannot be used here until fixed.", rel.Name, module.Name, e.Value, e.Key);
                        InvalidDefinitionUtils.addErrors(module.InvalidDefinitions.InvalidRelations, rel, new InvalidDefinition() { ErrorSource = rel, Message = message });
                    }
                }
            }
        }

        public void checkForInvalidFacts(Module module)
        {
            foreach (Fact fact in module.Facts)
            {
                // Each fact gets a fresh list. Only facts with at least one error get an
                // InvalidFacts entry, keyed by the fact object.
                List<InvalidDefinition> errors = new List<InvalidDefinition>();
                LiteralAnalysis.checkLiteral(module, fact, errors, false, true);

                if (errors.Count > 0)
                {
                    InvalidDefinitionUtils.addErrors(module.InvalidDefinitions.InvalidFacts, fact, errors);
                    continue;
                }
            }
        }

        public void checkExpressions(IDictionary<string, Module> moduleMap, ICollection<string> duplicatedModules)
        {
            foreach (Module module in moduleMap.Values)
            {
                foreach (Rule rule in module.Rules)
                {
                    // Each rule gets its own error list and RuleAnalysis, which also receives the
                    // duplicated module names. Rules with errors are keyed by the rule object in
                    // InvalidRules.
                    List<InvalidDefinition> errors = new List<InvalidDefinition>();
                    RuleAnalysis ruleAnalysis = new RuleAnalysis(module, moduleMap, duplicatedModules);
                    ruleAnalysis.run(rule, errors);

                    if (errors.Count > 0)
                    {
                        InvalidDefinitionUtils.addErrors(module.InvalidDefinitions.InvalidRules, rule, errors);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Strongly connected components with two or more modules are listed, numbered from 0, and
        /// thrown as one Exception; single-module components are skipped.
        /// </summary>
        private void checkModuleCycles(IDictionary<string, Module> moduleMap)
        {
            ICollection<ICollection<Module>> sccs = new TarjansAlgorithm().run(moduleMap);
            StringBuilder errorCycles = new StringBuilder("Found cycles (Strongly Connected Components) that consist of modules:\n");
            int cycles = 0;
            foreach (ICollection<Module> modules in sccs)
            {
                if (modules.Count <= 1)
                {
                    continue;
                }

                errorCycles.Append(String.Format("\t{0}. ", cycles++));
                bool first = true;
                foreach (Module module in modules)
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        errorCycles.Append(", ");
                    }

                    errorCycles.Append(module.Name);
                }
            }

            if (cycles > 0)
            {
                throw new Exception(errorCycles.ToString());
            }
        }
    }
}
