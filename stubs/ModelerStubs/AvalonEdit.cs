// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit, not served here): a TextEditor around a plain WPF TextBox
// that edits text, answers line/offset questions from its text, scrolls, selects and raises mouse hover events.
// Line transformers are asked for each line's text decorations, which are drawn over the text (e.g. error underlines).
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Editing;

namespace ICSharpCode.AvalonEdit
{
    public class TextEditor : UserControl
    {
        public static readonly RoutedEvent MouseHoverEvent = EventManager.RegisterRoutedEvent(
            "MouseHover", RoutingStrategy.Bubble, typeof(MouseEventHandler), typeof(TextEditor));
        public static readonly RoutedEvent MouseHoverStoppedEvent = EventManager.RegisterRoutedEvent(
            "MouseHoverStopped", RoutingStrategy.Bubble, typeof(MouseEventHandler), typeof(TextEditor));

        private readonly TextBox textBox = new TextBox
        {
            AcceptsReturn = true,
            AcceptsTab = true,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            IsInactiveSelectionHighlightEnabled = true
        };
        /// <summary>
        /// Hover fires after a fixed 400 ms without mouse movement, and any move restarts the wait.
        /// AvalonEdit uses the system mouse hover time instead.
        /// </summary>
        private readonly DispatcherTimer hoverTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(400) };
        private bool hovering;

        public TextEditor()
        {
            TextArea = new TextArea(new TextDocument(() => textBox.Text), textBox);
            Content = new Grid { Children = { textBox, TextArea.TextView } };
            // This stub has no TextChanged event: OnTextChanged is an empty hook here, while
            // AvalonEdit's TextEditor raises TextChanged from it.
            textBox.TextChanged += (s, e) => OnTextChanged(EventArgs.Empty);
            textBox.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler((s, e) => TextArea.TextView.Redraw()));
            hoverTimer.Tick += (s, e) =>
            {
                hoverTimer.Stop();
                hovering = true;
                RaiseMouseEvent(MouseHoverEvent);
            };
        }

        public TextArea TextArea { get; }

        public string Text
        {
            get => textBox.Text;
            set => textBox.Text = value;
        }

        public bool IsReadOnly
        {
            get => textBox.IsReadOnly;
            set => textBox.IsReadOnly = value;
        }

        public event MouseEventHandler MouseHover
        {
            add => AddHandler(MouseHoverEvent, value);
            remove => RemoveHandler(MouseHoverEvent, value);
        }

        public event MouseEventHandler MouseHoverStopped
        {
            add => AddHandler(MouseHoverStoppedEvent, value);
            remove => RemoveHandler(MouseHoverStoppedEvent, value);
        }

        /// <summary>Called after each change of the text.</summary>
        protected virtual void OnTextChanged(EventArgs e)
        {
        }

        /// <summary>The 1-based line and column of the character under the point (relative to this editor), or null.</summary>
        public TextViewPosition? GetPositionFromPoint(Point point)
        {
            int offset = textBox.GetCharacterIndexFromPoint(TranslatePoint(point, textBox), false);
            if (offset < 0) return null;
            int line = textBox.GetLineIndexFromCharacterIndex(offset);
            return new TextViewPosition(line + 1, offset - textBox.GetCharacterIndexFromLineIndex(line) + 1);
        }

        /// <summary>Scrolls so that the (1-based) line is shown.</summary>
        public void ScrollTo(int line, int column)
        {
            textBox.UpdateLayout();
            // The column argument is ignored here. AvalonEdit also scrolls horizontally to bring
            // the column into view.
            if (line >= 1 && line <= textBox.LineCount) textBox.ScrollToLine(line - 1);
        }

        public void Select(int start, int length)
        {
            // A negative start or length is clamped to 0 here, where AvalonEdit throws
            // ArgumentOutOfRangeException.
            textBox.Select(Math.Max(0, start), Math.Max(0, length));
        }

        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            StopHover();
            hoverTimer.Start();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            StopHover();
        }

        private void StopHover()
        {
            hoverTimer.Stop();
            if (!hovering) return;
            hovering = false;
            RaiseMouseEvent(MouseHoverStoppedEvent);
        }

        private void RaiseMouseEvent(RoutedEvent routedEvent) =>
            RaiseEvent(new MouseEventArgs(Mouse.PrimaryDevice, Environment.TickCount) { RoutedEvent = routedEvent });
    }

    public struct TextViewPosition
    {
        public TextViewPosition(int line, int column)
        {
            Line = line;
            Column = column;
        }

        public int Line { get; set; }
        public int Column { get; set; }

        public override string ToString() => $"[TextViewPosition Line={Line} Column={Column}]";
    }
}

namespace ICSharpCode.AvalonEdit.Editing
{
    using System.Windows.Controls;

    public class TextArea
    {
        internal TextArea(TextDocument document, TextBox textBox)
        {
            Document = document;
            TextView = new Rendering.TextView(document, textBox);
        }

        public TextDocument Document { get; }
        public Rendering.TextView TextView { get; }
    }
}

namespace ICSharpCode.AvalonEdit.Document
{
    /// <summary>Line and offset answers about the editor's current text.</summary>
    public class TextDocument
    {
        private readonly Func<string> text;

        internal TextDocument(Func<string> text)
        {
            this.text = text;
        }

        public int LineCount => Lines().Count;

        /// <summary>The line with this 1-based number.</summary>
        public DocumentLine GetLineByNumber(int number)
        {
            var lines = Lines();
            if (number < 1 || number > lines.Count) throw new ArgumentOutOfRangeException(nameof(number));
            return lines[number - 1];
        }

        // Lines end at "\r\n", "\n" or "\r"; the delimiter belongs to no line's Length.
        private List<DocumentLine> Lines()
        {
            string s = text() ?? "";
            var lines = new List<DocumentLine>();
            int start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\r' && s[i] != '\n') continue;
                lines.Add(new DocumentLine(lines.Count + 1, start, i - start));
                if (s[i] == '\r' && i + 1 < s.Length && s[i + 1] == '\n') i++;
                start = i + 1;
            }
            lines.Add(new DocumentLine(lines.Count + 1, start, s.Length - start));
            return lines;
        }
    }

    public class DocumentLine
    {
        internal DocumentLine(int lineNumber, int offset, int length)
        {
            LineNumber = lineNumber;
            Offset = offset;
            Length = length;
        }

        public int LineNumber { get; }
        public int Offset { get; }
        public int Length { get; }
        public int EndOffset => Offset + Length;
    }
}

namespace ICSharpCode.AvalonEdit.Rendering
{
    /// <summary>An overlay of the editor's text box that draws the decorations the line transformers set.</summary>
    public class TextView : FrameworkElement
    {
        private readonly TextDocument document;
        private readonly System.Windows.Controls.TextBox textBox;

        internal TextView(TextDocument document, System.Windows.Controls.TextBox textBox)
        {
            this.document = document;
            this.textBox = textBox;
            IsHitTestVisible = false;
        }

        /// <summary>
        /// This is a plain list, so adding a transformer does not redraw the view as it does in
        /// AvalonEdit. Call Redraw after changing it.
        /// </summary>
        public IList<DocumentColorizingTransformer> LineTransformers { get; } = new List<DocumentColorizingTransformer>();

        public void Redraw() => InvalidateVisual();

        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
        {
            for (int number = 1; number <= document.LineCount; number++)
            {
                foreach (var transformer in LineTransformers)
                {
                    transformer.Colorize(document.GetLineByNumber(number), (start, end, element) =>
                    {
                        // Only text decorations are drawn here, each as one straight line from the
                        // start position to the end position under the text.
                        if (element.TextRunProperties.TextDecorations == null || end <= start) return;
                        Rect from = textBox.GetRectFromCharacterIndex(start), to = textBox.GetRectFromCharacterIndex(end);
                        if (from.IsEmpty || to.IsEmpty) return;
                        foreach (var decoration in element.TextRunProperties.TextDecorations)
                        {
                            // A decoration without a Pen is drawn red and 1 unit wide here. In WPF
                            // it takes the text's foreground.
                            drawingContext.DrawLine(decoration.Pen ?? new System.Windows.Media.Pen(System.Windows.Media.Brushes.Red, 1), from.BottomLeft, to.BottomLeft);
                        }
                    });
                }
            }
        }
    }

    /// <summary>Base of line colorizers: ChangeLinePart hands the changed part to the view that draws it.</summary>
    public abstract class DocumentColorizingTransformer
    {
        private Action<int, int, VisualLineElement> changed;

        protected abstract void ColorizeLine(DocumentLine line);

        internal void Colorize(DocumentLine line, Action<int, int, VisualLineElement> onChange)
        {
            changed = onChange;
            ColorizeLine(line);
        }

        protected void ChangeLinePart(int startOffset, int endOffset, Action<VisualLineElement> action)
        {
            var element = new VisualLineElement();
            action(element);
            changed?.Invoke(startOffset, endOffset, element);
        }
    }

    public class VisualLineElement
    {
        public VisualLineElementTextRunProperties TextRunProperties { get; } = new VisualLineElementTextRunProperties();
    }

    public class VisualLineElementTextRunProperties
    {
        public System.Windows.TextDecorationCollection TextDecorations { get; private set; }

        public void SetTextDecorations(System.Windows.TextDecorationCollection value) => TextDecorations = value;
    }
}
