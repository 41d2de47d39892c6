/*
 * Holds the parse-tree context that a structure was built from and reports its position from the
 * context's first and last tokens. Each position method returns -1 when no context is attached, as
 * with the relations ModuleConverter creates without one.
 */
using Antlr4.Runtime;

namespace FourqlParser.Structures
{
    /// <summary>
    /// Represents every structure with information about parsing output.
    /// </summary>
    public class OutputSource : IOutputSource
    {
        public ParserRuleContext ParserContext { get; set; }

        public int startLine()
        {
            if(null == ParserContext)
                return -1;
            return ParserContext.Start.Line;
        }

        public int endLine()
        {
            if(null == ParserContext)
                return -1;
            return ParserContext.Stop.Line;
        }

        public int startColumn()
        {
            if(null == ParserContext)
                return -1;
            return ParserContext.Start.Column;
        }

        public int endColumn()
        {
            // Stop.Column is where the last token starts, not where it ends.
            if(null == ParserContext)
                return -1;
            return ParserContext.Stop.Column;
        }
    }
}
