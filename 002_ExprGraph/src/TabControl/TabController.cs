/*
 * Keeps the document tabs of one pane in a dictionary by id. createTab adds a tab to both the pane
 * and the dictionary, and the tab's Closed handler takes the entry out again, so GetTab, selectTab
 * and getFocusedTab only see tabs that are still open.
 */
using System.Collections.Generic;
using System.Linq;
using Xceed.Wpf.AvalonDock.Layout;

namespace FourqlModeler.TabControl
{
    /// <summary>
    /// The document tabs of the central pane, by id ("dir+file#def" for editors, "expression#time" for results).
    /// </summary>
    public class TabController
    {
        private LayoutDocumentPane Pane { get; set; }

        public IDictionary<string, LayoutDocument> OpenTabs { get; private set; }

        // The panel is the one the pane lives in; tabs go to the pane
        public TabController(LayoutPanel panel, LayoutDocumentPane pane)
        {
            Pane = pane;
            OpenTabs = new Dictionary<string, LayoutDocument>();
        }

        public LayoutDocument GetTab(string id)
        {
            LayoutDocument tab;
            return OpenTabs.TryGetValue(id, out tab) ? tab : null;
        }

        public LayoutDocument createTab(string id, object content)
        {
            var tab = new LayoutDocument { Title = id, ContentId = id, Content = content };
            tab.Closed += (sender, e) =>
            {
                // Creating a second tab with the same id replaces the entry, and this check keeps
                // the older tab's closing from removing the newer one.
                if (GetTab(id) == tab)
                {
                    OpenTabs.Remove(id);
                }
            };
            Pane.Children.Add(tab);
            OpenTabs[id] = tab;
            return tab;
        }

        public void selectTab(LayoutDocument tab)
        {
            tab.IsSelected = true;
        }

        public void selectTab(string id)
        {
            var tab = GetTab(id);
            if (tab != null)
            {
                selectTab(tab);
            }
        }

        public LayoutDocument getFocusedTab()
        {
            // Only tabs in OpenTabs are searched; the result is null when none is selected.
            return OpenTabs.Values.FirstOrDefault(tab => tab.IsSelected);
        }
    }
}
