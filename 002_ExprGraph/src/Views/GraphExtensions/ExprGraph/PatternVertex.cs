/*
 * Logic value vertex adding Pattern, the display text ExprWalker builds per node.
 */
namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class PatternVertex : LogicValueVertex
    {
        public string Pattern { get; set; }

        public PatternVertex()
            : base()
        {
        }
    }
}
