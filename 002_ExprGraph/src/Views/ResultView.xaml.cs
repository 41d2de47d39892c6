/*
 * Shows a query result as a grid and, for the selected row, the graph that explains its value.
 * Columns are built in code from the result's fields, and rows come through the RowsSource view in
 * the resources. Each selection builds a new graph from the stored expression, the module and the
 * row's explanation.
 */
using System.Windows.Controls;
using System.Windows.Data;
using FourqlModeler.Calculcations;
using FourqlModeler.Calculcations.Communication;
using FourqlModeler.Commands.Result;
using FourqlModeler.ViewModels;
using FourqlModeler.Views.GraphExtensions.ExprGraph;
using FourqlParser.Structures;

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for ResultView.xaml: the rows of a query result, one column per variable and the logic value.
    /// </summary>
    public partial class ResultView : UserControl
    {
        // The query and the module it ran in (null: none), for the explanation graph of the selected row
        public Expression Expression { get; private set; }
        public string ExecModule { get; private set; }

        public ResultView(Calculcations.Result result, Expression expr, string execModule)
        {
            InitializeComponent();
            Expression = expr;
            ExecModule = execModule;
            DataContext = new ResultViewModel { CurrentExpression = ModuleCalcDataUtils.ExprToString(expr), Result = result };

            for (int i = 0; i < result.Fields.Count; i++)
            {
                // Columns bind by position: with fields X and Y, X reads Values[0] and Y reads
                // Values[1], and the Value column comes last.
                ResultGrid.Columns.Add(new DataGridTextColumn { Header = result.Fields[i].ToString(), Binding = new Binding("Values[" + i + "]") });
            }
            ResultGrid.Columns.Add(new DataGridTextColumn { Header = "Value", Binding = new Binding("Value") });

            var rowsSource = (CollectionViewSource)Resources["RowsSource"];
            rowsSource.Source = result.Rows;
            // The grid shows the view rather than the list, so any sorting or filtering on the
            // view applies to it.
            ResultGrid.ItemsSource = rowsSource.View;
            HideShowUnknownButton.Command = new HideShowUnknownCommand();
        }

        private void ResultGrid_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var row = ResultGrid.SelectedItem as Row;
            if (row == null || row.Explanation == null)
            {
                // Clearing the area keeps the graph of an earlier row from staying on screen.
                ExplanationArea.Content = null;
                return;
            }
            var graphView = new ExtendedGraphView { BaseGraph = ExprGraphBuilder.Build(Expression, ExecModule, row.Explanation) };
            graphView.RebuildGraph();
            ExplanationArea.Content = graphView;
        }
    }
}
