/*
 * Holds one static-analysis finding: a message and the output source it concerns.
 */
using FourqlParser.Structures;
using Antlr4.Runtime;

namespace FourqlParser.StaticAnalysis
{
    public class InvalidDefinition
    {
        public IOutputSource ErrorSource { get; set; }
        public string Message { get; set; }

        public InvalidDefinition() { }
    }
}
