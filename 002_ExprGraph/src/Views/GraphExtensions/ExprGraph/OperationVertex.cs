/*
 * Pattern vertex with an Operation tag string that subclass constructors set.
 */
namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class OperationVertex : PatternVertex
    {
        public string Operation { get; set; }

        public OperationVertex()
            : base()
        {
        }
    }
}
