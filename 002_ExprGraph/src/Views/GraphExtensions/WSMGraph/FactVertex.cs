using FourqlParser.Structures;
using System;

namespace FourqlModeler.Views.GraphExtensions.WSMGraph
{
    /// <summary>
    /// A vertex capturing a specific Fact
    /// </summary>
    public class FactVertex : ExtendedVertex
    {
        /// <summary>
        /// Pattern and Fact stay null until assigned; nothing ties Pattern to Fact.
        /// </summary>
        public String Pattern { get; set; }
        public LogicValue Value { get; set; }
        public FourqlParser.Structures.Fact Fact { get; set; }
    }
}
