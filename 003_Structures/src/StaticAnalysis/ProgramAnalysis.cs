/*
 * Checks a whole program and stops at the first problem by throwing an Exception whose message
 * names the fault. run builds a name-to-module map first, because domain imports and rule checks
 * look up other modules in it. It then checks each module's domains, relations and facts, then
 * every rule through RuleAnalysis, and finally rejects cycles among modules found by
 * TarjansAlgorithm. Nothing is recorded on the modules themselves.
 */
using System;
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using System.Collections.Generic;
using System.Text;

namespace FourqlParser.StaticAnalysis
{
    class ProgramAnalysis
    {
        /// <exception cref="System.Exception">Analysis discovered a problem.</exception>
        public void run(ICollection<Module> modules)
        {
            // Two modules with the same name throw before any other check runs; the completed map
            // is needed by all later steps.
            Dictionary<string, Module> moduleMap = new Dictionary<string, Module>();
            foreach (Module module in modules)
            {
                if (moduleMap.ContainsKey(module.Name))
                {
                    throw new Exception(string.Format("Duplicated module '{0}'.", module.Name));
                }

                moduleMap[module.Name] = module;
            }

            // Definitions are checked only after the map holds every module, because an import may
            // name a module listed later.
            foreach (Module module in modules)
            {
                checkForInvalidDefinitions(module, moduleMap);
            }

            checkExpressions(moduleMap);

            checkModuleCycles(moduleMap);
        }

        /// <summary>
        /// Each import is a (module, domain) pair and must name an existing, different module that
        /// defines that domain with the same Type. Example: domain d importing (B, e) fails if B is
        /// missing, is d's own module, lacks e, or e has another type. Domains with null Imports
        /// are skipped.
        /// </summary>
        private void checkDomainImports(Domain domain, Module module, Dictionary<string, Module> moduleMap)
        {
            // check imports
            if (domain.Imports != null)
            {
                foreach (Tuple<string, string> import in domain.Imports)
                {
                    String moduleName = import.Item1;

                    if (!moduleMap.ContainsKey(moduleName))
                    {
                        throw new Exception(String.Format("Module '{0}' from definition of domain '{1}' in module '{2}' doesn't exist.", moduleName, domain.Name, module.Name));
                    }

                    if (moduleName.Equals(module.Name))
                    {
                        throw new Exception(String.Format("Error in definition of domain '{0}' in module '{1}' : Cannot import values from domain in the same module!", domain.Name, module.Name));
                    }

                    Domain importedDomain = moduleMap[moduleName].FindDomain(import.Item2);

                    if (importedDomain == null)
                    {
                        throw new Exception(String.Format("Imported domain '{0}' doesn't exist in module '{1}'.", import.Item2, moduleName));
                    }

                    if (!domain.Type.Equals(importedDomain.Type))
                    {
                        throw new Exception(String.Format("Type mismatch: imported domain '{0}.{1}' has type {2}, expected {3}.", import.Item1, import.Item2, importedDomain.Type, domain.Type));
                    }
                }
            }
        }

        public void checkForInvalidDefinitions(Module module, Dictionary<string, Module> moduleMap)
        {
            checkForInvalidDomains(module, moduleMap);

            checkForInvalidRelations(module);
            checkForInvalidFacts(module);
        }

        public void checkForInvalidDomains(Module module, Dictionary<string, Module> moduleMap)
        {
            HashSet<string> definedDomains = new HashSet<string>();

            foreach (Structures.Domain domain in module.Domains)
            {
                // The duplicate check runs before the import check, so a repeated name throws
                // without its imports being examined.
                if (definedDomains.Contains(domain.Name))
                {
                    throw new Exception(String.Format("Duplicated definition of domain '{0}' in module '{1}'.", domain.Name, module.Name));
                }

                checkDomainImports(domain, module, moduleMap);

                definedDomains.Add(domain.Name);
            }
        }


        public void checkForInvalidRelations(Module module)
        {
            // All domain names are gathered first, so a relation may use a domain declared after
            // it.
            HashSet<string> definedDomains = new HashSet<string>();
            foreach (Domain d in module.Domains)
            {
                definedDomains.Add(d.Name);
            }

            HashSet<string> definedRelation = new HashSet<string>();
            foreach (Relation rel in module.Relations)
            {
                if (definedRelation.Contains(rel.Name))
                {
                    throw new Exception(string.Format("Duplicated definition of relation '{0}' in module '{1}'.", rel.Name, module.Name));
                }
                
                if (definedDomains.Contains(rel.Name))
                {
                    throw new Exception(string.Format("Relation cannot have the same name as domain! Relation '{0}' in module '{1}'.", rel.Name, module.Name));
                }

                // Only the values of DefinedDomains, which are domain names, are checked, and only
                // against this module's own domains.
                foreach (String domain in rel.DefinedDomains.Values)
                {
                    if (!definedDomains.Contains(domain))
                    {
                        throw new Exception(string.Format("Invalid definition of relation '{0}' in module '{1}' - domain '{2}' does not exist in the module.", rel.Name, module.Name, domain));
                    }
                }

                definedRelation.Add(rel.Name);
            }
        }

        public void checkForInvalidFacts(Module module)
        {
            // Null is passed as the error list. Any exception is rethrown with the printed fact
            // and the module name, keeping the original as the inner exception.
            foreach (Fact fact in module.Facts)
            {
                try
                {
                    LiteralAnalysis.checkLiteral(module, fact, null, false, false);
                }
                catch (Exception ex)
                {
                    throw new Exception(String.Format("Exception while checking fact '{0}' from '{1}'.", new ProgramPrinter(true).appendFactNoEnd(fact, "").Done(), module.Name), ex);
                }
            }
        }

        private void checkExpressions(IDictionary<string, Module> moduleMap)
        {
            foreach (Module module in moduleMap.Values)
            {
                foreach (Rule rule in module.Rules)
                {
                    // A new RuleAnalysis is made per rule with the full module map, so a rule can
                    // be checked against other modules; null is passed for the error list.
                    RuleAnalysis ruleAnalysis = new RuleAnalysis(module, moduleMap);
                    ruleAnalysis.run(rule, null);
                }
            }
        }

        private void checkModuleCycles(IDictionary<string, Module> moduleMap)
        {
            ICollection<ICollection<Module>> sccs = new TarjansAlgorithm().run(moduleMap);
            StringBuilder errorCycles = new StringBuilder("Found cycles (Strongly Connected Components) that consist of modules:\n");
            int cycles = 0;
            // Only components with two or more modules count, numbered from 0. Example: components
            // {A} and {B, C} produce the header plus a tab and "0. B, C", then throw. If every
            // component is a singleton, nothing is thrown.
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
