/*
 * GraphX edge between ExtendedVertex objects that adds label text, tooltip text and a NotImportant
 * flag; the weight defaults to 1.
 */
using GraphX;

namespace FourqlModeler.Views.GraphExtensions
{
    public class ExtendedEdge : EdgeBase<ExtendedVertex>
    {
        public string Label { get; set; }

        public string ToolTip { get; set; }

        public bool NotImportant { get; set; }

        public ExtendedEdge(ExtendedVertex source, ExtendedVertex target, double weight = 1)
            : base(source, target, weight)
        {
        }
    }
}
