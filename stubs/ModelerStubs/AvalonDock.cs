// Stand-in for Xceed AvalonDock (not served here): the layout classes MainWindowView.xaml declares and a
// DockingManager that shows them plainly. Left side panels and bottom side panels are tab controls beside and
// below the root panel, whose document panes show their documents as tabs. No floating, dragging or auto-hide.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Xceed.Wpf.AvalonDock.Layout;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/avalondock", "Xceed.Wpf.AvalonDock")]
[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/avalondock", "Xceed.Wpf.AvalonDock.Layout")]

namespace Xceed.Wpf.AvalonDock
{
    /// <summary>Lays out its LayoutRoot: left side panels, bottom side panels and the root panel in the rest.</summary>
    [ContentProperty("Layout")]
    public class DockingManager : ContentControl
    {
        private LayoutRoot layout;

        public LayoutRoot Layout
        {
            get => layout;
            set { layout = value; if (IsInitialized) Build(); }
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            Build();
        }

        private void Build()
        {
            if (Content is Grid old)
            {
                old.Children.Clear();
                old.ColumnDefinitions.Clear();
                old.RowDefinitions.Clear();
            }
            if (layout == null) return;

            var grid = new Grid();
            int column = 0;
            foreach (var group in Groups(layout.LeftSide))
            {
                grid.ColumnDefinitions.Add(group.Column);
                Place(grid, group, 0, column++);
            }
            grid.ColumnDefinitions.Add(new ColumnDefinition());
            grid.RowDefinitions.Add(new RowDefinition());
            if (layout.RootPanel != null) Place(grid, layout.RootPanel, 0, column);
            int row = 1;
            foreach (var group in Groups(layout.BottomSide))
            {
                grid.RowDefinitions.Add(group.Row);
                Place(grid, group, row++, 0);
                Grid.SetColumnSpan(group.View, column + 1);
            }
            Content = grid;
        }

        private static ObservableCollection<LayoutAnchorGroup> Groups(LayoutAnchorSide side) =>
            side?.Children ?? new ObservableCollection<LayoutAnchorGroup>();

        private static void Place(Grid grid, LayoutElement element, int row, int column)
        {
            if (element is LayoutAnchorablePane pane)
            {
                // Untitled side panels are named after their content (e.g. ConsoleView).
                foreach (var anchorable in pane.Children.Where(a => string.IsNullOrEmpty(a.Title)))
                    anchorable.Title = (anchorable.Content as FrameworkElement)?.Name;
            }
            Grid.SetRow(element.View, row);
            Grid.SetColumn(element.View, column);
            grid.Children.Add(element.View);
        }
    }
}

namespace Xceed.Wpf.AvalonDock.Layout
{
    /// <summary>A part of the layout; View is the WPF element that shows it.</summary>
    public abstract class LayoutElement : DependencyObject
    {
        internal FrameworkElement View;
    }

    public class LayoutRoot : DependencyObject
    {
        public LayoutAnchorSide LeftSide { get; set; }
        public LayoutAnchorSide BottomSide { get; set; }
        public LayoutPanel RootPanel { get; set; }
    }

    [ContentProperty("Children")]
    public class LayoutAnchorSide : DependencyObject
    {
        public ObservableCollection<LayoutAnchorGroup> Children { get; } = new ObservableCollection<LayoutAnchorGroup>();
    }

    /// <summary>Children side by side (Horizontal) or one above the other (Vertical), sharing the room equally.</summary>
    [ContentProperty("Children")]
    public class LayoutPanel : LayoutElement
    {
        private Orientation orientation;

        public LayoutPanel()
        {
            View = new Grid();
            Children.CollectionChanged += (s, e) => Arrange();
        }

        public ObservableCollection<LayoutElement> Children { get; } = new ObservableCollection<LayoutElement>();

        public Orientation Orientation
        {
            get => orientation;
            set { orientation = value; Arrange(); }
        }

        private void Arrange()
        {
            var grid = (Grid)View;
            grid.Children.Clear();
            grid.RowDefinitions.Clear();
            grid.ColumnDefinitions.Clear();
            foreach (var child in Children)
            {
                int index = grid.Children.Count;
                if (Orientation == Orientation.Vertical)
                    grid.RowDefinitions.Add(new RowDefinition());
                else
                    grid.ColumnDefinitions.Add(new ColumnDefinition());
                Grid.SetRow(child.View, Orientation == Orientation.Vertical ? index : 0);
                Grid.SetColumn(child.View, Orientation == Orientation.Vertical ? 0 : index);
                grid.Children.Add(child.View);
            }
        }
    }

    /// <summary>A pane that shows its children as the tabs of a TabControl.</summary>
    [ContentProperty("Children")]
    public abstract class LayoutPane<T> : LayoutElement where T : LayoutContent
    {
        private readonly TabControl tabs = new TabControl();

        protected LayoutPane()
        {
            View = tabs;
            Children.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Reset) tabs.Items.Clear();
                if (e.OldItems != null)
                    foreach (T child in e.OldItems) tabs.Items.Remove(child.Item);
                if (e.NewItems != null)
                {
                    int index = e.NewStartingIndex < 0 ? tabs.Items.Count : e.NewStartingIndex;
                    foreach (T child in e.NewItems)
                    {
                        child.Parent = this;
                        tabs.Items.Insert(index++, child.Item);
                    }
                }
            };
        }

        public ObservableCollection<T> Children { get; } = new ObservableCollection<T>();
    }

    public class LayoutDocumentPane : LayoutPane<LayoutDocument>
    {
    }

    public class LayoutAnchorablePane : LayoutPane<LayoutAnchorable>
    {
        // The column a left side panel takes and the row a bottom side panel takes.
        internal readonly ColumnDefinition Column = new ColumnDefinition { Width = new GridLength(200) };
        internal readonly RowDefinition Row = new RowDefinition { Height = new GridLength(150) };

        public GridLength DockWidth
        {
            get => Column.Width;
            set => Column.Width = value;
        }

        public GridLength DockHeight
        {
            get => Row.Height;
            set => Row.Height = value;
        }
    }

    /// <summary>The panels of one side; a pane of its own here, so it also takes DockWidth/DockHeight.</summary>
    public class LayoutAnchorGroup : LayoutAnchorablePane
    {
    }

    /// <summary>Something shown as one tab of a pane.</summary>
    [ContentProperty("Content")]
    public abstract class LayoutContent : DependencyObject
    {
        internal readonly TabItem Item = new TabItem();
        private readonly TextBlock titleBlock = new TextBlock();
        protected readonly StackPanel Header = new StackPanel { Orientation = Orientation.Horizontal };

        protected LayoutContent()
        {
            Header.Children.Add(titleBlock);
            Item.Header = Header;
        }

        public string Title
        {
            get => titleBlock.Text;
            set => titleBlock.Text = value;
        }

        public string ContentId { get; set; }

        public object Content
        {
            get => Item.Content;
            set => Item.Content = value;
        }

        public bool IsSelected
        {
            get => Item.IsSelected;
            set => Item.IsSelected = value;
        }

        /// <summary>The pane that holds it.</summary>
        public object Parent { get; internal set; }
    }

    public class LayoutDocument : LayoutContent
    {
        public LayoutDocument()
        {
            var close = new Button { Content = "x", Margin = new Thickness(6, 0, 0, 0), Padding = new Thickness(3, 0, 3, 0) };
            close.Click += (s, e) => Close();
            Header.Children.Add(close);
        }

        /// <summary>Raised after Close() took the document out of its pane.</summary>
        public event EventHandler Closed;

        public void Close()
        {
            (Parent as LayoutDocumentPane)?.Children.Remove(this);
            Parent = null;
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class LayoutAnchorable : LayoutContent
    {
        /// <summary>Side panels are always shown here, so there is nothing to toggle.</summary>
        public void ToggleAutoHide()
        {
        }
    }
}
