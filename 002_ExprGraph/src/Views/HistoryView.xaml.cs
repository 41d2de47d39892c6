/*
 * Hosts the fact history grid for one evaluation. The constructor fills the view model from an
 * EvaluationHistory. One button forwards to the owning ModuleView, and another toggles a row
 * filter that hides NO_CHANGE facts.
 */
using FourqlModeler.ViewModels;
using FourQLInterpreter.Reasoning;
using FourQLInterpreter.WSM;
using System;
using System.Windows;
using System.Windows.Controls;

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for HistoryView.xaml
    /// </summary>
    public partial class HistoryView : UserControl
    {
        private object sender;
        private ModuleView parent;
        /// <summary>
        /// sender and moduleView are kept so that the button handler can later pass this original
        /// sender, not the clicked button, to the parent.
        /// </summary>
        public HistoryView(EvaluationHistory history, object sender, ModuleView moduleView)
        {
            this.sender = sender;
            this.parent = moduleView;
            InitializeComponent();
            this.HistoryViewModel.Module = history.EvaluatedModule;
            this.HistoryViewModel.Events = ViewModels.HistoryViewModel.BuildEvents(history);
        }

        private void ButtonBase_OnClick(Object o, RoutedEventArgs e)
        {
            parent.OpenWsmMeldRuleVertices(sender, e);
        }

        private bool _noChangeHidden=false;

        private void ShowHide_OnClick(Object o, RoutedEventArgs e)
        {
            _noChangeHidden = !_noChangeHidden;
            if (_noChangeHidden)
            {
                hide_btn.Content = "Show 'NO__CHANGE'";
            }
            else
            {
                hide_btn.Content = "Hide 'NO__CHANGE'";
            }
            // A null filter shows every row again. The cast treats each grid item as a FactEvent
            // row.
            ResultGrid.Items.Filter = _noChangeHidden ? (Predicate<object>)(item => ((FactEvent)item).FactResult != FactResult.NO_CHANGE) : null;
        }
    }
}
