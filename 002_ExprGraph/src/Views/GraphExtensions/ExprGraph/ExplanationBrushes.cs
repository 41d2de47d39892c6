/*
 * Shared static brushes for colouring explanation graph elements; NoAction holds null rather than
 * a brush.
 */
using System.Windows.Media;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class ExplanationBrushes
    {
        public static Brush SelectedBrush = new SolidColorBrush(Colors.LightGreen);
        public static Brush RootBrush = new SolidColorBrush(Colors.Red);
        public static Brush DependencyBrush = new SolidColorBrush(Colors.Blue);
        public static Brush NoAction = null;
    }
}
