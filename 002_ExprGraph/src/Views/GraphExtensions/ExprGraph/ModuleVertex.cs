/*
 * Operation vertex naming the module whose result it carries; literal vertices extend it.
 */
namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class ModuleVertex : OperationVertex
    {
        public string ModuleName { get; set; }

        public ModuleVertex()
            :base()
        {
            Operation = "M";
        }
    }
}
