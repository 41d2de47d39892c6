// Stand-in for GraphX (GraphX.PCL.Common / GraphX.Controls, not served here): vertex and edge bases over
// QuikGraph, and a GraphArea that shows a graph plainly: one VertexControl per vertex, placed in rows by
// distance from the roots, and each edge as a straight line. No layout engine, no animation.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using GraphX.Controls.Models;
using QuikGraph;

namespace GraphX
{
    /// <summary>
    /// Empty here, while GraphX's own VertexBase carries an ID and other per-vertex properties that
    /// code built on this stub cannot use.
    /// </summary>
    public abstract class VertexBase
    {
    }

    public class EdgeBase<TVertex> : IEdge<TVertex>
    {
        public EdgeBase(TVertex source, TVertex target, double weight = 1)
        {
            Source = source;
            Target = target;
            Weight = weight;
        }

        public TVertex Source { get; set; }
        public TVertex Target { get; set; }
        public double Weight { get; set; }
    }
}

namespace GraphX.Controls.Models
{
    public delegate void VertexControlEventHandler(VertexControl vertexControl);
}

namespace GraphX.Controls
{
    /// <summary>Shows one vertex (its Content and DataContext are the vertex) in a box.</summary>
    public class VertexControl : ContentControl
    {
        private static readonly ControlTemplate BoxTemplate = (ControlTemplate)XamlReader.Parse(
            "<ControlTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation' TargetType='ContentControl'>" +
            "<Border Background='{TemplateBinding Background}' BorderBrush='{TemplateBinding BorderBrush}'" +
            " BorderThickness='{TemplateBinding BorderThickness}' Padding='{TemplateBinding Padding}'>" +
            "<ContentPresenter/></Border></ControlTemplate>");

        public VertexControl(object vertex)
        {
            Vertex = vertex;
            Content = vertex;
            DataContext = vertex;
            Template = BoxTemplate;
            Background = Brushes.White;
            BorderBrush = Brushes.Gray;
            BorderThickness = new Thickness(1);
            Padding = new Thickness(4, 2, 4, 2);
        }

        public object Vertex { get; }

        internal Rect Bounds;
    }

    /// <summary>Scrolls its content; Ctrl+mouse wheel zooms it.</summary>
    public class ZoomControl : ScrollViewer
    {
        private readonly ScaleTransform scale = new ScaleTransform();

        public ZoomControl()
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto;
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            if (newContent is FrameworkElement element) element.LayoutTransform = scale;
        }

        protected override void OnPreviewMouseWheel(MouseWheelEventArgs e)
        {
            if (Keyboard.Modifiers != ModifierKeys.Control)
            {
                base.OnPreviewMouseWheel(e);
                return;
            }
            double factor = e.Delta > 0 ? 1.1 : 1 / 1.1;
            scale.ScaleX *= factor;
            scale.ScaleY *= factor;
            e.Handled = true;
        }
    }

    /// <summary>Shows the graph given to GenerateGraph.</summary>
    public class GraphArea<TVertex, TEdge, TGraph> : Panel
        where TVertex : VertexBase
        where TEdge : EdgeBase<TVertex>
        where TGraph : class, IBidirectionalGraph<TVertex, TEdge>
    {
        private const double Gap = 40;
        private readonly Dictionary<TVertex, VertexControl> vertexControls = new Dictionary<TVertex, VertexControl>();
        private readonly List<List<VertexControl>> rows = new List<List<VertexControl>>();
        private readonly List<(Line Line, TEdge Edge)> edgeLines = new List<(Line, TEdge)>();

        /// <summary>Raised once for each new VertexControl, so that its ContextMenu can be filled.</summary>
        public event VertexControlEventHandler PostContextMenuFill;

        /// <summary>Replaces what is shown with the graph: rows by distance from the roots (vertices without in-edges).</summary>
        public void GenerateGraph(TGraph graph)
        {
            Children.Clear();
            vertexControls.Clear();
            rows.Clear();
            edgeLines.Clear();

            var depth = new Dictionary<TVertex, int>();
            foreach (var start in graph.Vertices.OrderBy(v => graph.IsInEdgesEmpty(v) ? 0 : 1))
            {
                if (depth.ContainsKey(start)) continue;
                depth[start] = 0;
                var queue = new Queue<TVertex>(new[] { start });
                while (queue.Count > 0)
                {
                    var vertex = queue.Dequeue();
                    foreach (var edge in graph.OutEdges(vertex).Where(e => !depth.ContainsKey(e.Target)))
                    {
                        depth[edge.Target] = depth[vertex] + 1;
                        queue.Enqueue(edge.Target);
                    }
                }
            }

            foreach (var edge in graph.Edges)
            {
                var line = new Line { Stroke = Brushes.Gray, StrokeThickness = 1 };
                edgeLines.Add((line, edge));
                Children.Add(line);
            }
            foreach (var vertex in graph.Vertices)
            {
                var control = new VertexControl(vertex);
                vertexControls[vertex] = control;
                while (rows.Count <= depth[vertex]) rows.Add(new List<VertexControl>());
                rows[depth[vertex]].Add(control);
                Children.Add(control);
                PostContextMenuFill?.Invoke(control);
            }
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            var unbounded = new Size(double.PositiveInfinity, double.PositiveInfinity);
            foreach (UIElement child in Children) child.Measure(unbounded);

            double width = rows.Select(RowWidth).DefaultIfEmpty(0).Max(), y = 0;
            foreach (var row in rows)
            {
                double x = (width - RowWidth(row)) / 2;
                foreach (var control in row)
                {
                    control.Bounds = new Rect(new Point(x, y), control.DesiredSize);
                    x += control.DesiredSize.Width + Gap;
                }
                y += row.Select(c => c.DesiredSize.Height).DefaultIfEmpty(0).Max() + Gap;
            }

            foreach (var (line, edge) in edgeLines)
            {
                Rect from = vertexControls[edge.Source].Bounds, to = vertexControls[edge.Target].Bounds;
                line.X1 = from.Left + from.Width / 2;
                line.Y1 = from.Bottom;
                line.X2 = to.Left + to.Width / 2;
                line.Y2 = to.Top;
                line.Measure(unbounded);
            }
            return new Size(width, Math.Max(0, y - Gap));
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement child in Children)
                child.Arrange(child is VertexControl control ? control.Bounds : new Rect(child.DesiredSize));
            return finalSize;
        }

        private static double RowWidth(List<VertexControl> row) =>
            row.Sum(c => c.DesiredSize.Width) + Gap * (row.Count - 1);
    }
}
