using System.Collections.Generic;
using FourqlModeler.ViewModels;
using FourqlParser.Structures;

namespace FourqlModeler.Utility
{
    /// <summary>
    /// The modules of the loaded files, with what each depends on; built by ReasoningOrderBuilder.
    /// </summary>
    public class ReasoningOrder
    {
        public ReasoningOrder()
        {
            ModuleNodes = new Dictionary<string, ReasoningNode>();
            DuplicatedModules = new Dictionary<string, ICollection<ModuleViewModel>>();
            ModulesWithSyntaxErrors = new List<ModuleViewModel>();
        }

        // The modules defined once, by name
        public IDictionary<string, ReasoningNode> ModuleNodes { get; private set; }
        // The modules defined more than once, with the files defining them
        public IDictionary<string, ICollection<ModuleViewModel>> DuplicatedModules { get; private set; }
        /// <summary>
        /// Files with syntax errors; none of their modules is in ModuleNodes or DuplicatedModules.
        /// </summary>
        public IEnumerable<ModuleViewModel> ModulesWithSyntaxErrors { get; set; }
    }

    /// <summary>
    /// A module defined in exactly one file. References to it from other modules are recorded in
    /// the DependsOn of those modules.
    /// </summary>
    public class ReasoningNode
    {
        public ReasoningNode()
        {
            DependsOn = new Dictionary<ReasoningNode, ReasoningDependency>();
            DependsOnInvalid = new Dictionary<string, ReasoningDependency>();
            IsDependencyOf = new List<ReasoningNode>();
        }

        public Module Module { get; set; }
        public ModuleViewModel ModuleViewModel { get; set; }
        // The module has errors, is in a cycle or depends (maybe indirectly) on such or on an invalid module
        public bool ErroneousDependencies { get; set; }
        // Index of the module's strongly connected component; dependencies come in lower groups
        public int Group { get; set; }
        // Dependencies on modules without errors of their own
        public IDictionary<ReasoningNode, ReasoningDependency> DependsOn { get; private set; }
        // Dependencies on missing, duplicated or erroneous modules, by module name
        public IDictionary<string, ReasoningDependency> DependsOnInvalid { get; private set; }
        /// <summary>
        /// The reverse of DependsOn. A module that only reaches this one through DependsOnInvalid
        /// is not listed here.
        /// </summary>
        public ICollection<ReasoningNode> IsDependencyOf { get; private set; }
    }

    /// <summary>
    /// What one module uses from one other module. There is one instance per referring module and
    /// target, shared by its rule and domain references.
    /// </summary>
    public class ReasoningDependency
    {
        public ReasoningDependency()
        {
            RuleDependency = new Dictionary<Rule, ICollection<string>>();
            DomainDependency = new Dictionary<Domain, ICollection<string>>();
        }

        // Rule -> the names (relations, quantifier domains) its body uses from the other module
        public IDictionary<Rule, ICollection<string>> RuleDependency { get; private set; }
        // Domain -> the domains it imports from the other module
        public IDictionary<Domain, ICollection<string>> DomainDependency { get; private set; }
    }
}
