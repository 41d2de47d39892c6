/*
 * Module vertex for a single literal, keeping the substituted Literal it shows.
 */
using FourqlParser.Structures;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class LiteralVertex : ModuleVertex
    {
        public Literal Literal { get; set; }

        public LiteralVertex()
            :base()
        {
            Operation = "L";
        }
    }
}
