/*
 * Done groups the modules of the added files by name, leaving out files with syntax errors or with
 * no parsed program. It makes a node for each module defined once and puts names defined more than
 * once in DuplicatedModules. It then marks as erroneous the modules with static analysis errors
 * and those in cycles, wires each node's dependencies, and spreads the erroneous flag to every
 * module that depends on an erroneous one, directly or not. The erroneous set must be complete
 * before dependencies are added, because it decides which edges are invalid.
 */
using System.Collections.Generic;
using System.Linq;
using FourqlModeler.ViewModels;
using FourqlParser.StaticAnalysis;
using FourqlParser.Structures;

namespace FourqlModeler.Utility
{
    /// <summary>
    /// Builds the reasoning order of the modules of the given module files (parsed by their last build).
    /// </summary>
    public class ReasoningOrderBuilder
    {
        private IList<ModuleViewModel> Models { get; set; }
        /// <summary>
        /// Names of modules with static analysis errors or in a cycle; DependencyOn files any
        /// dependency on them as invalid.
        /// </summary>
        private ISet<string> ErroneousModules { get; set; }

        public ReasoningOrderBuilder()
        {
            Models = new List<ModuleViewModel>();
            ErroneousModules = new HashSet<string>();
        }

        public void AddModel(ModuleViewModel moduleViewModel)
        {
            Models.Add(moduleViewModel);
        }

        public ReasoningOrder Done()
        {
            var order = new ReasoningOrder();
            order.ModulesWithSyntaxErrors = Models.Where(model => model.SyntaxErrors.Count > 0).ToList();

            var modelsByName = new Dictionary<string, ICollection<ModuleViewModel>>();
            var modules = new Dictionary<string, Module>();
            foreach (var model in Models.Where(model => model.SyntaxErrors.Count == 0 && model.CurrentProgram != null))
            {
                foreach (var module in model.CurrentProgram.Modules)
                {
                    if (!modelsByName.ContainsKey(module.Name))
                    {
                        modelsByName.Add(module.Name, new List<ModuleViewModel>());
                        modules.Add(module.Name, module);
                    }
                    // A file that defines the same module twice is added twice, so the name counts
                    // as duplicated just as it would with two files.
                    modelsByName[module.Name].Add(model);
                }
            }

            foreach (var entry in modelsByName)
            {
                if (entry.Value.Count > 1)
                {
                    order.DuplicatedModules.Add(entry.Key, entry.Value);
                    continue;
                }

                var model = entry.Value.First();
                order.ModuleNodes.Add(entry.Key, new ReasoningNode { Module = modules[entry.Key], ModuleViewModel = model });
                if (model.ModuleStaticAnalysisErrors.ContainsKey(entry.Key) && model.ModuleStaticAnalysisErrors[entry.Key].Count > 0)
                {
                    ErroneousModules.Add(entry.Key);
                }
            }

            // Strongly connected components come dependencies first; those of two or more modules are cycles
            int group = 0;
            // Groups are numbered in the order run returns the components: with A depending on B,
            // B gets group 0 and A gets group 1.
            foreach (var component in new TarjansAlgorithm().run(order.ModuleNodes.ToDictionary(entry => entry.Key, entry => entry.Value.Module)))
            {
                foreach (var module in component)
                {
                    order.ModuleNodes[module.Name].Group = group;
                    // A module referring to itself is no cycle here, because its component has one
                    // member and AddDependencies skips self references.
                    if (component.Count > 1)
                    {
                        ErroneousModules.Add(module.Name);
                    }
                }
                group++;
            }

            foreach (var node in order.ModuleNodes.Values)
            {
                AddDependencies(order, node);
                // A dependency on a cyclic or erroneous module already lands in DependsOnInvalid,
                // so direct dependents are flagged here and only longer chains are left to the
                // loop below.
                node.ErroneousDependencies = ErroneousModules.Contains(node.Module.Name) || node.DependsOnInvalid.Count > 0;
            }

            // A module depending on an erroneous one is erroneous too
            bool changed = true;
            // The loop repeats until a pass flags nothing, and each pass that goes on flags at
            // least one more node, so it ends. E.g. if C depends on B and B on an erroneous A, B
            // is flagged above and C in the first pass.
            while (changed)
            {
                changed = false;
                foreach (var node in order.ModuleNodes.Values.Where(node => !node.ErroneousDependencies))
                {
                    if (node.DependsOn.Keys.Any(dependency => dependency.ErroneousDependencies))
                    {
                        node.ErroneousDependencies = true;
                        changed = true;
                    }
                }
            }

            return order;
        }

        private void AddDependencies(ReasoningOrder order, ReasoningNode node)
        {
            Module module = node.Module;
            foreach (var rule in module.Rules)
            {
                foreach (var reference in new ModuleReferenceFinder().GetReferences(module.Name, rule.Body))
                {
                    if (!reference.Key.Equals(module.Name))
                    {
                        DependencyOn(order, node, reference.Key).RuleDependency[rule] = reference.Value;
                    }
                }
            }

            foreach (var domain in module.Domains.Where(domain => domain.Imports != null))
            {
                foreach (var import in domain.Imports.Where(import => !import.Item1.Equals(module.Name)))
                {
                    var dependency = DependencyOn(order, node, import.Item1);
                    if (!dependency.DomainDependency.ContainsKey(domain))
                    {
                        dependency.DomainDependency.Add(domain, new List<string>());
                    }
                    // The names that one domain imports from one module collect in one list.
                    dependency.DomainDependency[domain].Add(import.Item2);
                }
            }
        }

        private ReasoningDependency DependencyOn(ReasoningOrder order, ReasoningNode node, string moduleName)
        {
            ReasoningDependency dependency;
            ReasoningNode target;
            // Names that are missing (not defined, duplicated, or only in files with syntax
            // errors) and erroneous modules go to DependsOnInvalid by name.
            if (order.ModuleNodes.TryGetValue(moduleName, out target) && !ErroneousModules.Contains(moduleName))
            {
                if (!node.DependsOn.TryGetValue(target, out dependency))
                {
                    dependency = new ReasoningDependency();
                    node.DependsOn.Add(target, dependency);
                    // The reverse edge is added only when the forward one is new, so each
                    // dependent appears once in IsDependencyOf.
                    target.IsDependencyOf.Add(node);
                }
                return dependency;
            }

            if (!node.DependsOnInvalid.TryGetValue(moduleName, out dependency))
            {
                dependency = new ReasoningDependency();
                node.DependsOnInvalid.Add(moduleName, dependency);
            }
            return dependency;
        }
    }
}
