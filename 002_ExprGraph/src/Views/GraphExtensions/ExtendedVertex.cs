/*
 * Base GraphX vertex adding display text, tooltip, status and a collapsed flag, from which every
 * vertex type here derives.
 */
using GraphX;
using QuikGraph;

namespace FourqlModeler.Views.GraphExtensions
{
    public class ExtendedVertex : VertexBase
    {
        public string Text { get; set; }

        public string ToolTip { get; set; }

        public ExtendedVertexStatus Status { get; set; }

        public bool Collapsed { get; set; }

        /// <summary>
        /// Without text, the placeholder "$UNSET$" is stored.
        /// </summary>
        public ExtendedVertex()
            : this("$UNSET$")
        {

        }
        public ExtendedVertex(string text)
            :base()
        {
            Text = text;
        }
    }
}
