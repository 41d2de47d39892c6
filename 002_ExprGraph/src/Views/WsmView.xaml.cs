/*
 * Shows the graph of a WSM and adds two context-menu actions to it. "Explain the fact" on a
 * literal vertex queries the fact's value and explanation, runs each rule that derives it, and
 * joins the resulting graphs into one explanation graph in a new tab. "Export WSM as XML" writes
 * the WSM's domains, relations with their rules, and facts to a chosen file, using rule ids to
 * link facts to rules. Both actions do their work inside a progress dialog and report a failure in
 * a message box afterwards. WsmData is set once in the constructor and read by both actions.
 */
using FourQLInterpreter.Reasoning.Explanation;
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using FourqlModeler.Calculcations;
using FourqlModeler.Calculcations.Communication;
using FourqlModeler.Communication;
using FourqlModeler.Communication.Import;
using FourqlModeler.ViewModels;
using FourqlModeler.Views.GraphExtensions;
using GraphX;
using GraphX.Controls;
using GraphX.Controls.Models;
using Parago.Windows;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using System.Xml.Linq;
using FourqlModeler.Views.GraphExtensions.WSMGraph;
using FourqlModeler.Views.GraphExtensions.ExprGraph;

namespace FourqlModeler.Views
{
    /// <summary>
    /// Interaction logic for WsmView.xaml
    /// </summary>
    public partial class WsmView : UserControl
    {
        private WsmData WsmData { get; set; }

        public WsmView(WsmData wsmData, ExtendedGraph graph)
        {
            InitializeComponent();

            WsmData = wsmData;
            this.WsmGraphView.BaseGraph = graph;
            // The handler runs after a vertex's context menu is filled and adds the explain item
            // to literal vertices only.
            this.WsmGraphView.GraphArea.PostContextMenuFill += CreateLiteralExplanationContextMenu;
            this.Loaded += WsmView_Loaded;
        }

        private void CreateLiteralExplanationContextMenu(VertexControl vertexControl)
        {
            if (!(vertexControl.Vertex is LiteralVertex)) return;

            var menuItem = new MenuItem { Header = "Explain the fact...", DataContext = vertexControl };
            menuItem.Click += ExplainLiteral;
            // The separator is inserted at index 0 before the item is, so the menu ends up as
            // item, separator, then the existing entries; an empty or new menu gets no separator.
            if (vertexControl.ContextMenu == null)
            {
                vertexControl.ContextMenu = new ContextMenu();
            }
            else if (vertexControl.ContextMenu.Items.Count > 0)
            {
                vertexControl.ContextMenu.Items.Insert(0, new Separator());
            }

            vertexControl.ContextMenu.Items.Insert(0, menuItem);
        }

        // The fact's value and, under it, each rule that derives it with the explanation of its body
        private void ExplainLiteral(object sender, RoutedEventArgs e)
        {
            // The DataContext is the VertexControl set when the menu item was created; only
            // literal vertices get the item, so the cast to LiteralVertex holds.
            var literalVertex = (LiteralVertex)((VertexControl)((MenuItem)sender).DataContext).Vertex;
            var literal = literalVertex.Literal;
            ExtendedGraph graph = null;
            // The graph is assigned inside the lambda and read after Execute returns; it is shown
            // only when the operation did not fail.
            var dialogResult = ProgressDialog.Execute(Application.Current.MainWindow, "Explaining the fact...", () =>
            {
                var module = ModuleRepository.Instance.Modules[literalVertex.ModuleName];
                // The query text is the module name, a dot and the printed literal. First() needs
                // the query to return at least one row.
                var literalRow = ApplicationClient.Instance.Query($"{module.Name}.{ModuleCalcDataUtils.ExprToString(literal)}", true).Rows.First();
                graph = ExprGraphBuilder.Build(literal, module.Name, literalRow.Explanation);
                // The first vertex is taken as the fact's root, which relies on the walker adding
                // the literal's vertex before any other.
                var literalRoot = graph.Vertices.First();

                // Finds the first facts entry, across all relations, whose Literal equals this
                // literal; First() needs such an entry to exist.
                var literalFacts = this.WsmData.RelationFacts.Values.SelectMany(facts => facts.Values).First(facts => facts.Literal == literal);
                foreach (var rule in literalFacts.RuleFacts.Keys)
                {
                    var ruleResult = new CalcExprExecutor().Execute(rule, module, ModuleRepository.Instance.Modules);
                    // Keeps the rows whose bindings, put into the rule head, produce exactly this
                    // literal, then picks the one with the greatest Value. First() needs at least
                    // one such row.
                    var row = ruleResult.Rows
                        .Where(r => RowValues(ruleResult, r).SetInFact(rule.Head).CreateLiteralOfFact().Equals(literal))
                        .OrderByDescending(r => r.Value).First();
                    // The body is explained with the chosen row's bindings substituted, so its
                    // graph shows that grounded instance and not the rule pattern.
                    var bodyGraph = ExprGraphBuilder.Build(rule.Body.Accept(RowValues(ruleResult, row)), module.Name, row.Explanation);

                    var ruleVertex = new RuleAlternativeVertex
                    {
                        Pattern = new ProgramPrinter(false).append(rule, "", false, true).Done(),
                        LogicValue = row.Value
                    };
                    graph.AddVertex(ruleVertex);
                    graph.AddEdge(new ExtendedEdge(literalRoot, ruleVertex));
                    graph.AddVertexRange(bodyGraph.Vertices);
                    graph.AddEdgeRange(bodyGraph.Edges);
                    // The body's root is its first vertex with no incoming edge; linking it to the
                    // rule vertex gives the chain fact, then rule, then body.
                    graph.AddEdge(new ExtendedEdge(ruleVertex, bodyGraph.Vertices.First(v => bodyGraph.IsInEdgesEmpty(v))));
                }
            });

            // On failure the partly built graph is dropped and only the error is shown.
            if (dialogResult.OperationFailed)
            {
                MessageBox.Show("Failed to explain the fact: " + dialogResult.Error.Message, "Explanation failed", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            var graphView = new ExtendedGraphView { BaseGraph = graph };
            graphView.RebuildGraph();
            var tabController = MainWindowViewModel.Instance.MainWindowView.TabController;
            // The time in the title keeps repeated explanations of the same fact in separate tabs,
            // as long as they are started in different seconds.
            tabController.selectTab(tabController.createTab(literalVertex.Pattern + "#explanation#" + DateTime.Now.ToLongTimeString(), graphView));
        }

        /// <summary>
        /// Pairs result fields with the row's values by position into a name-to-ValueHolder map.
        /// Zip stops at the shorter sequence, and ToDictionary throws if two fields share a name.
        /// </summary>
        private static ExprValueSetter RowValues(Calculcations.Result result, Row row)
        {
            return new ExprValueSetter(result.Fields.Zip(row.Values, (field, value) => new { field, value })
                .ToDictionary(x => x.field.Name, x => new ValueHolder(x.value, x.field.Type)));
        }

        private void WsmView_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, for example when the view is re-added to the visual
            // tree; this check keeps the graph from being rebuilt and the export item from being
            // inserted again.
            if (!this.WsmGraphView.IsGraphInitialized)
            {
                this.WsmGraphView.RebuildGraph();
                var menuItem = new MenuItem { Header = "Export WSM as XML..." };
                menuItem.Click += ExportToXml;
                // Inserting at index 1 requires the zoom control to already have a context menu
                // with at least one item.
                this.WsmGraphView.ZoomCtrl.ContextMenu.Items.Insert(1, menuItem);
            }
        }

        private void ExportToXml(object sender, RoutedEventArgs e)
        {
            string dialogErrorMessage = null;
            var dialogResult = ProgressDialog.Execute(Application.Current.MainWindow, "Saving the graph to an xml file...", 
                () => 
            {
                ProgressDialog.Current.Report("Creating an xml for the graph...");

                //Prepare the save file dialog
                var dialog = new SaveFileDialog
                {
                    Title = "Select a file to write the xml to.",
                    DefaultExt = ".xml",
                    Filter = "XML Files (.xml)|*.xml",
                    AddExtension = true,
                    OverwritePrompt = true,
                    CheckPathExists = true
                };
                // A cancelled file dialog leaves the lambda without writing a file or reporting an
                // error.
                if(dialog.ShowDialog() != true)
                {
                    return;
                }
                //End of prepare save file dialog

                ProgressDialog.Current.Report("Preparing content to save to the xml file...");

                // Rules are numbered from 0 in WsmData.Rules order; these ids link each RuleFact
                // element to its Rule element. Add throws if the same rule appears twice.
                var rules = new Dictionary<Rule, int>();
                int iRule = 0;
                foreach (var rule in this.WsmData.Rules)
                {
                    rules.Add(rule, iRule++);
                }

                // Domains lists the primitive domains, then the defined ones. Each parameter
                // position takes its domain name from PrimitiveDomains if that position is a key
                // there, otherwise from DefinedDomains. A relation's rules are the ones whose
                // head, cast to Literal, has the relation's name. A RuleFact's ruleId lookup
                // throws if its rule is missing from WsmData.Rules.
                XDocument saveDoc = new XDocument(
                    new XElement("Wsm", 
                        new XAttribute("module", this.WsmData.ModuleName),
                        new XElement("Domains",
                            this.WsmData.PrimitiveDomainValues.Select(dom => 
                                new XElement("Domain", 
                                    new XAttribute("name", dom.Key.getName()),
                                    new XAttribute("isPrimitive", true),
                                    new XElement("Values", dom.Value.Select((val) => new XElement("Value", val)))
                                ) 
                            ),
                            this.WsmData.DefinedDomainValues.Select(dom => 
                                new XElement("Domain", 
                                    new XAttribute("name", dom.Key.Name),
                                    new XAttribute("type", dom.Key.Type.getName()),
                                    new XAttribute("isPrimitive", false),
                                    new XElement("Values", dom.Value.Select((val) => new XElement("Value", val)))
                                ) 
                            )
                        ),
                        new XElement("Relations",
                            this.WsmData.RelationFacts.Keys.Select(rel => 
                                new XElement("Relation",
                                    new XAttribute("name", rel.Name),
                                    new XElement("Params", 
                                        Enumerable.Range(0, rel.paramCount()).Select(i => 
                                            new XElement("Param", 
                                                 new XAttribute("domain", rel.PrimitiveDomains.ContainsKey(i) ? rel.PrimitiveDomains[i].getName() : rel.DefinedDomains[i])
                                            )
                                        )
                                    ),
                                    new XElement("Rules",
                                        rules.Where(ruleEntry => ((Literal)ruleEntry.Key.Head).RelationName.Equals(rel.Name)).Select(ruleEntry => 
                                            new XElement("Rule",
                                                new XAttribute("id", ruleEntry.Value),
                                                new ProgramPrinter(false)
                                                    .append(ruleEntry.Key, "", false, true)
                                                    .Done()
                                            )
                                        )
                                    )
                                )
                            )
                        ),
                        new XElement("Facts", 
                            this.WsmData.RelationFacts.Select(relFactsEntry => new XElement("RelationFacts", 
                                new XAttribute("relation", relFactsEntry.Key.Name),
                                relFactsEntry.Value.Select(literalEntry => new XElement("RelationFact",
                                    new XElement("Literal",
                                        new XElement("RawLiteral", 
                                                new ExprPrinter("", false, "OR", "AND", "NOT")
                                                    .visitLiteral(literalEntry.Key)
                                                    .Append(".")
                                                    .ToString()
                                        ),
                                        new XElement("ParamValues", literalEntry.Key.Values.Select((param) => 
                                            new XElement("ParamValue", ValuePrinter.ToValueString(param))
                                        ))
                                    ),
                                    literalEntry.Value.Facts.Select((fact) => new XElement("Fact", new XAttribute("value", fact.Value))),
                                    literalEntry.Value.RuleFacts.Select((ruleFact) => new XElement("RuleFact", new XAttribute("value", ruleFact.Value.Value), new XAttribute("ruleId", rules[ruleFact.Key])))
                                ))
                            ))
                        )
                    )
                );

                ProgressDialog.Current.Report("Saving the graph to the xml file...");

                // Saving replaces an existing file; the dialog has already asked the user to
                // confirm overwriting.
                saveDoc.Save(dialog.FileName);
            });

            if(dialogResult.OperationFailed || dialogErrorMessage != null)
            {                
                MessageBox.Show("The save operation failed due to: " + (dialogErrorMessage ?? dialogResult.Error.Message), "Error while saving the graph to xml.", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
