// Stand-in for AvalonEdit (ICSharpCode.AvalonEdit, not served here): a TextEditor around a plain WPF TextBox
// that edits text, answers line/offset questions from its text, scrolls, selects and raises mouse hover events.
// Line transformers are kept but nothing is colorized: the text is shown unpainted.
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
        private readonly DispatcherTimer hoverTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(400) };
        private bool hovering;

        public TextEditor()
        {
            Content = textBox;
            TextArea = new TextArea(new TextDocument(() => textBox.Text));
            textBox.TextChanged += (s, e) => OnTextChanged(EventArgs.Empty);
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
            if (line >= 1 && line <= textBox.LineCount) textBox.ScrollToLine(line - 1);
        }

        public void Select(int start, int length)
        {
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
    public class TextArea
    {
        internal TextArea(TextDocument document)
        {
            Document = document;
        }

        public TextDocument Document { get; }
        public Rendering.TextView TextView { get; } = new Rendering.TextView();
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
    public class TextView : FrameworkElement
    {
        public IList<DocumentColorizingTransformer> LineTransformers { get; } = new List<DocumentColorizingTransformer>();

        public void Redraw() => InvalidateVisual();
    }

    /// <summary>Base of line colorizers; this stand-in never calls ColorizeLine, as it paints no text.</summary>
    public abstract class DocumentColorizingTransformer
    {
        protected abstract void ColorizeLine(DocumentLine line);

        protected void ChangeLinePart(int startOffset, int endOffset, Action<VisualLineElement> action) =>
            action(new VisualLineElement());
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
