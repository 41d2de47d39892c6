using FourqlParser.Structures;
using System;

namespace FourqlModeler.Views.GraphExtensions.WSMGraph
{
    /// <summary>
    /// A vertex capturing a specific Rule
    /// </summary>
    public class RuleVertex : ExtendedVertex
    {
        /// <summary>
        /// Set separately; nothing here keeps these consistent with Rule.
        /// </summary>
        public String ModuleName { get; set; }
        public String HeadPattern { get; set; }
        public String BodyPattern { get; set; }
        public FourqlParser.Structures.Rule Rule { get; set; }
    }

    /// <summary>
    /// A vertex capturing a RuleFact; essentially is a Fact vertex with a rule, which is hangs off
    /// </summary>
    public class RuleFactVertex : FactVertex
    {
        /// <summary>
        /// Adds the owning rule and its module alongside the inherited fact fields.
        /// </summary>
        public String ModuleName { get; set; }
        public FourqlParser.Structures.Rule Rule { get; set; }
    }
}
