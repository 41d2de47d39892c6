/*
 * Turns a ReasoningOrder into an ExtendedGraph for display. Build first adds syntax-error
 * vertices, then an aggregate vertex for each duplicated module with its instances, then a vertex
 * for each parsed module node. Duplicates and module nodes are registered in one name-to-vertex
 * dictionary that the later passes look up. One of two dependency passes then draws edges, either
 * per relation and domain or per module, and creates missing-module vertices for names the
 * dictionary lacks. Finally the roots are found, and when there are several they are joined under
 * one RootVertex.
 */
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using FourqlModeler.Utility;
using FourqlModeler.ViewModels;
using FourqlModeler.Views.GraphExtensions.WSMGraph;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FourqlModeler.Views.GraphExtensions
{
    /// <summary>
    /// Vertex subtype that only passes its text to ExtendedVertex; RootVertex derives from it.
    /// </summary>
    public class InvisibleVertex : ExtendedVertex
    {
        public InvisibleVertex(string text)
            : base(text)
        {
        }
    }
}

namespace FourqlModeler.Views.GraphExtensions.ModuleGraph
{
    #region Special Vertex Semantics

    /// <summary>
    /// Vertex with the text "Root" that Build adds only when the graph has more than one root, with
    /// an edge to each root.
    /// </summary>
    public class RootVertex : InvisibleVertex
    {
        public RootVertex()
            : base("Root")
        {
        }
    }
    #endregion

    public class ModuleGraphBuilder
    {
        /// <summary>
        /// showRelationDependency picks the pass that adds dependency edges; the vertex passes
        /// before it always run and always run in this order.
        /// </summary>
        public ExtendedGraph Build(ReasoningOrder reasoningOrder, bool showRelationDependency)
        {
            ExtendedGraph graph = new ExtendedGraph();
            IDictionary<string, ExtendedVertex> moduleToVertex = new Dictionary<string, ExtendedVertex>();
            // Shared by all modules in AddCorrectModules, so an error Id is listed in only the
            // first module tooltip that contains it.
            ISet<int> addedErrors = new HashSet<int>();

            // Error vertices are never put into moduleToVertex, so no dependency edge reaches
            // them; they have no in-edges and count as roots.
            AddErrorVertices(reasoningOrder, graph);
            // Must run before the dependency passes, which index moduleToVertex by module name;
            // Dictionary.Add throws if a name is registered twice.
            AddDuplicatedModuleVertices(reasoningOrder, graph, moduleToVertex);            
            AddCorrectModules(reasoningOrder, graph, moduleToVertex, addedErrors);

            if (showRelationDependency)
            {
                ShowRelationDependencies(reasoningOrder, graph, moduleToVertex);
            }
            else
            {
                ShowStandartModuleGraph(reasoningOrder, graph, moduleToVertex);
            }

            // Includes every vertex without in-edges plus one entry vertex per cycle that no such
            // vertex reaches.
            ICollection<ExtendedVertex> roots = FindRoots(graph);
            // With zero or one root nothing is added, so an empty graph stays empty.
            if (roots.Count > 1)
            {
                var rootVertex = new RootVertex() { ToolTip = "Root aggregate - additional node create to connect multiple roots." };
                graph.AddVertex(rootVertex);
                foreach (ExtendedVertex root in roots)
                {
                    graph.AddEdge(new ExtendedEdge(rootVertex, root, 1) { ToolTip = "Root aggregate. No relation." });
                }
            }
            return graph;
        }

        /// <summary>
        /// Adds one SyntaxErrorVertex per file that failed to parse; its tooltip lists each error
        /// as description@line:column.
        /// </summary>
        private void AddErrorVertices(ReasoningOrder reasoningOrder, ExtendedGraph graph)
        {
            foreach (ModuleViewModel erroneousModule in reasoningOrder.ModulesWithSyntaxErrors)
            {
                StringBuilder toolTipBuilder = new StringBuilder("This 4QL file has syntax errors and thus cannot be parsed and used as a set of modules:");
                foreach (ErrorDesc error in erroneousModule.SyntaxErrors)
                {
                    toolTipBuilder.Append(String.Format("\n  * {0}@{1}:{2}", error.Description, error.StartLine, error.StartColumn));
                }

                var currErrVertex = new SyntaxErrorVertex()
                {
                    ModuleViewModel = erroneousModule,
                    Errors = new List<ErrorDesc>(erroneousModule.SyntaxErrors),
                    ToolTip = toolTipBuilder.ToString()
                };
                graph.AddVertex(currErrVertex);
            }
        }

        /// <summary>
        /// For each duplicated name, adds an aggregate vertex and one DuplicatedModuleVertex per
        /// instance, with an edge from the aggregate to each instance. Only the aggregate is
        /// registered under the name, so dependency edges to a duplicated module point at the
        /// aggregate.
        /// </summary>
        private void AddDuplicatedModuleVertices(ReasoningOrder reasoningOrder, ExtendedGraph graph, IDictionary<string, ExtendedVertex> moduleToVertex)
        {
            foreach (var moduleEntry in reasoningOrder.DuplicatedModules)
            {
                // The count is the number of instances, so a module defined in three files reads
                // "...instances: 3".
                StringBuilder toolTipBuilder = new StringBuilder(String.Format("Aggregate of a duplicated module that has multiple instances: {0}", moduleEntry.Value.Count));
                DuplicatedModuleAggregateVertex currentAggregate = new DuplicatedModuleAggregateVertex() { Name = moduleEntry.Key };
                graph.AddVertex(currentAggregate);
                moduleToVertex.Add(moduleEntry.Key, currentAggregate);

                foreach (ModuleViewModel duplicatedModuleViewModel in moduleEntry.Value)
                {
                    // Takes the first module with this name in the instance's program; First
                    // throws if the program has none.
                    Module duplicate = duplicatedModuleViewModel.CurrentProgram.FindModules(moduleEntry.Key).First();
                    toolTipBuilder.Append(String.Format("\n  * {0}{1}@{2}:{3}", duplicatedModuleViewModel.FileDir, duplicatedModuleViewModel.FileName, duplicate.startLine(), duplicate.startColumn()));
                    DuplicatedModuleVertex duplicatedModuleVertex = new DuplicatedModuleVertex()
                    { 
                        Name = moduleEntry.Key, 
                        ModuleViewModel = duplicatedModuleViewModel, 
                        ToolTip = String.Format("The module has multiple instances: {0}", moduleEntry.Value.Count)
                    };
                    graph.AddVertex(duplicatedModuleVertex);
                    graph.AddEdge(new ExtendedEdge(currentAggregate, duplicatedModuleVertex, 1) { ToolTip = String.Format("Duplicate of module {0}.", moduleEntry.Key) });
                }

                // Set after the loop, because the builder collects the location of every instance
                // first.
                currentAggregate.ToolTip = toolTipBuilder.ToString();
            }
        }

        /// <summary>
        /// Adds one vertex per module node and registers it by name; nodes flagged with erroneous
        /// dependencies become ErroneousVertex, the rest plain ModuleEntryVertex.
        /// </summary>
        private void AddCorrectModules(ReasoningOrder reasoningOrder, ExtendedGraph graph, IDictionary<string, ExtendedVertex> moduleToVertex, ISet<int> addedErrors)
        {
            foreach (var moduleEntry in reasoningOrder.ModuleNodes)
            {
                ModuleViewModel viewModel = moduleEntry.Value.ModuleViewModel;
                Module module = moduleEntry.Value.Module;
                ModuleEntryVertex moduleVertex;
                if (moduleEntry.Value.ErroneousDependencies)
                {
                    // Errors are looked up by module name in the file's static-analysis errors; a
                    // module with no entry gets an empty list.
                    List<ErrorDesc> erroneousDependencies = viewModel.ModuleStaticAnalysisErrors.ContainsKey(moduleEntry.Key) 
                        ? viewModel.ModuleStaticAnalysisErrors[moduleEntry.Key].ToList()
                        : new List<ErrorDesc>();
                    
                    // The header count covers all of the module's errors, even those left out of
                    // the list below because an earlier module already listed them.
                    var tooltipString = new StringBuilder("The module has one or more errors: " + erroneousDependencies.Count);
                    // An empty list means the flag comes only from the modules this one depends
                    // on.
                    if (erroneousDependencies.Count == 0)
                    {
                        tooltipString.Append("\n  * The module itself has no errors, but it depends on erroneous modules.");
                    }
                    else
                    {
                        foreach (ErrorDesc error in erroneousDependencies)
                        {
                            // HashSet.Add returns false for an Id already seen, so a repeated
                            // error is counted but not listed again.
                            if (addedErrors.Add(error.Id))
                            {
                                tooltipString.Append(String.Format("\n  * {0}@{1}:{2}", error.Description, error.StartLine, error.StartColumn));
                            }
                        }
                    }
                    
                    moduleVertex = new ErroneousVertex()
                    { 
                        Name = moduleEntry.Key,
                        ModuleViewModel = viewModel,
                        Errors = erroneousDependencies,
                        ToolTip = tooltipString.ToString()
                    };
                }
                else
                {
                    moduleVertex = new ModuleEntryVertex()
                    {
                        Name = moduleEntry.Key,
                        ModuleViewModel = viewModel,
                        ToolTip = "The module was parsed and has no errors - can be/was loaded to the interpreted space as such."
                    };
                }

                graph.AddVertex(moduleVertex);
                // Throws if the same name was already registered as a duplicated-module aggregate.
                moduleToVertex.Add(moduleEntry.Key, moduleVertex);
            }
        }

        /// <summary>
        /// For one module, adds a RelationVertex per relation name in the grouped map and an edge
        /// to it from the module vertex. From each RelationVertex it adds one edge per depended-on
        /// module, with a tooltip that lists every relation it uses there.
        /// </summary>
        private void AddRelationVertices(ExtendedGraph graph, IDictionary<string, ExtendedVertex> moduleToVertex, IDictionary<string, IDictionary<string, ICollection<string>>> groupedRelationDependencies, KeyValuePair<string, ReasoningNode> moduleNodeEntry)
        {
            ExtendedVertex moduleVertex = moduleToVertex[moduleNodeEntry.Key];
            foreach (var relationEntry in groupedRelationDependencies)
            {
                string relationName = relationEntry.Key;
                // The relation found here is used only to print the pattern; the property is
                // filled by a second lookup of the same name.
                Relation relation = moduleNodeEntry.Value.Module.FindRelation(relationName);
                var relationVertex = new RelationVertex()
                {
                    Relation = moduleNodeEntry.Value.Module.FindRelation(relationName),
                    RelationName = relationName,
                    RelationPattern = new ProgramPrinter(false).append(relation, "", false, true).Done()
                };
                graph.AddVertex(relationVertex);
                graph.AddEdge(new ExtendedEdge(moduleVertex, relationVertex, 1));
               
                foreach (KeyValuePair<string, ICollection<string>> dependencyEntry in relationEntry.Value)
                {
                    // A missing module is created once and registered, so later references from
                    // any module reuse the same vertex.
                    if (!moduleToVertex.ContainsKey(dependencyEntry.Key))
                    {
                        MissingModuleVertex missingVertex = new MissingModuleVertex() { Name = dependencyEntry.Key, ToolTip = String.Format("Required module {0} is missing.", dependencyEntry.Key) };
                        moduleToVertex.Add(dependencyEntry.Key, missingVertex);
                        graph.AddVertex(missingVertex);
                    }
                    ExtendedVertex dependencyVertex = moduleToVertex[dependencyEntry.Key];
                    StringBuilder toolTip = new StringBuilder("The relation '").Append(relationName).Append("' from '").Append(moduleNodeEntry.Key).Append("' depends on the following relations from '").Append(dependencyEntry.Key).Append("':");
                  
                    foreach (string dependency in dependencyEntry.Value)
                    {
                        toolTip.Append("\n  * ").Append(dependency);
                    }
                    graph.AddEdge(new ExtendedEdge(relationVertex, dependencyVertex, 1)
                    {
                        Label = String.Format("{0}{1}", dependencyEntry.Value.First(), dependencyEntry.Value.Count > 1 ? ", ..." : ""),
                        ToolTip = toolTip.ToString()
                    });
                }
            }
        }

        /// <summary>
        /// Mirrors AddRelationVertices for domains; the name and type are read from the found
        /// Domain, so FindDomain has to return one for every grouped name.
        /// </summary>
        private void AddDomainVertices(ExtendedGraph graph, IDictionary<string, ExtendedVertex> moduleToVertex, Dictionary<string, IDictionary<string, ICollection<string>>> groupedDomainDependencies, KeyValuePair<string, ReasoningNode> moduleNodeEntry)
        {
            ExtendedVertex moduleVertex = moduleToVertex[moduleNodeEntry.Key];
            foreach (var domainEntry in groupedDomainDependencies)
            {
                string domainName = domainEntry.Key;
                Domain domain = moduleNodeEntry.Value.Module.FindDomain(domainName);
                var domainVertex = new DomainVertex()
                {
                    Domain = domain,
                    DomainName = domain.Name,
                    DomainType = domain.Type,
                    DomainPattern = new ProgramPrinter(false).append(domain, "", false, true).Done()
                };

                graph.AddVertex(domainVertex);
                graph.AddEdge(new ExtendedEdge(moduleVertex, domainVertex, 1));

                foreach (KeyValuePair<string, ICollection<string>> dependencyEntry in domainEntry.Value)
                {
                    if (!moduleToVertex.ContainsKey(dependencyEntry.Key))
                    {
                        MissingModuleVertex missingVertex = new MissingModuleVertex() { Name = dependencyEntry.Key, ToolTip = String.Format("Required module {0} is missing.", dependencyEntry.Key) };
                        moduleToVertex.Add(dependencyEntry.Key, missingVertex);
                        graph.AddVertex(missingVertex);
                    }
                    ExtendedVertex dependencyVertex = moduleToVertex[dependencyEntry.Key];
                    StringBuilder toolTip = new StringBuilder("The domain '").Append(domainName).Append("' from '").Append(moduleNodeEntry.Key).Append("' depends on the following domains from '").Append(dependencyEntry.Key).Append("':");

                    foreach (string dependency in dependencyEntry.Value)
                    {
                        toolTip.Append("\n  * ").Append(dependency);
                    }
                    graph.AddEdge(new ExtendedEdge(domainVertex, dependencyVertex, 1)
                    {
                        Label = String.Format("{0}{1}", dependencyEntry.Value.First(), dependencyEntry.Value.Count > 1 ? ", ..." : ""),
                        ToolTip = toolTip.ToString()
                    });
                }
            }
        }

        /// <summary>
        /// Per module node, merges valid and invalid dependencies into maps keyed by relation or
        /// domain name and then by module name, and draws relation and domain vertices from them.
        /// </summary>
        private void ShowRelationDependencies(ReasoningOrder reasoningOrder, ExtendedGraph graph, IDictionary<string, ExtendedVertex> moduleToVertex)
        {
            foreach (var moduleNodeEntry in reasoningOrder.ModuleNodes)
            {
                var groupedRelationDependencies = new Dictionary<string, IDictionary<string, ICollection<string>>> ();
                var groupedDomainDependencies = new Dictionary<string, IDictionary<string, ICollection<string>>>();
                //MODULES THAT ARE VALID
                foreach (var dependency in moduleNodeEntry.Value.DependsOn)
                {
                    // Valid dependencies are keyed by the target node, whose module name is used;
                    // invalid ones are keyed by the plain name string.
                    AddDependenciesOf(dependency.Key.Module.Name, dependency.Value, groupedRelationDependencies, groupedDomainDependencies);
                }
                foreach (var dependency in moduleNodeEntry.Value.DependsOnInvalid)
                {
                    AddDependenciesOf(dependency.Key, dependency.Value, groupedRelationDependencies, groupedDomainDependencies);
                }

                AddRelationVertices(graph, moduleToVertex, groupedRelationDependencies, moduleNodeEntry);
                AddDomainVertices(graph, moduleToVertex, groupedDomainDependencies, moduleNodeEntry);
            }
        }

        /// <summary>
        /// Draws one edge per depended-on module, from the module vertex to the target; the tooltip
        /// prints each dependent rule or domain with the names it uses.
        /// </summary>
        private void ShowStandartModuleGraph(ReasoningOrder reasoningOrder, ExtendedGraph graph, IDictionary<string, ExtendedVertex> moduleToVertex)
        {
            foreach (var moduleEntry in reasoningOrder.ModuleNodes)
            {
                ExtendedVertex moduleVertex = moduleToVertex[moduleEntry.Key];
                foreach (var dependencyEntry in moduleEntry.Value.DependsOn)
                {
                    StringBuilder tooltip = new StringBuilder(moduleEntry.Key).Append(" depends on relations from ").Append(dependencyEntry.Key.Module.Name).Append(":");
                    foreach (var relationEntry in dependencyEntry.Value.RuleDependency)
                    {
                        // Each rule key is printed as program text, followed by the relation names
                        // it depends on.
                        tooltip.Append("\n  * ").Append(new ProgramPrinter(false).append(relationEntry.Key, "", false, true).Done()).Append(":");
                        foreach (var relation in relationEntry.Value)
                        {
                            tooltip.Append("\n    - ").Append(relation);
                        }
                    }
                    tooltip.Append("\n" + moduleEntry.Key).Append(" depends on domains from ").Append(dependencyEntry.Key.Module.Name).Append(":");
                    foreach (var domainEntry in dependencyEntry.Value.DomainDependency)
                    {
                        tooltip.Append("\n  * ").Append(new ProgramPrinter(false).append(domainEntry.Key, "", false, true).Done()).Append(":");
                        foreach (var domain in domainEntry.Value)
                        {
                            tooltip.Append("\n    - ").Append(domain);
                        }
                    }
                    // Valid targets are expected to be registered already; the indexer throws
                    // KeyNotFoundException otherwise.
                    graph.AddEdge(new ExtendedEdge(moduleVertex, moduleToVertex[dependencyEntry.Key.Module.Name], 1) { ToolTip = tooltip.ToString() });
                }

                foreach (var dependencyEntry in moduleEntry.Value.DependsOnInvalid)
                {
                    // Invalid dependencies may name modules absent from the graph, so a
                    // MissingModuleVertex is made on first use.
                    if (!moduleToVertex.ContainsKey(dependencyEntry.Key))
                    {
                        MissingModuleVertex missingVertex = new MissingModuleVertex() { Name = dependencyEntry.Key, ToolTip = String.Format("Required module {0} is missing.", dependencyEntry.Key) };
                        moduleToVertex.Add(dependencyEntry.Key, missingVertex);
                        graph.AddVertex(missingVertex);
                    }
                    StringBuilder tooltip = new StringBuilder(moduleEntry.Key).Append(" depends on relations from ").Append(dependencyEntry.Key).Append(":");
                    foreach (var relationEntry in dependencyEntry.Value.RuleDependency)
                    {
                        tooltip.Append("\n  * ").Append(new ProgramPrinter(false).append(relationEntry.Key, "", false, true).Done()).Append(":");
                        foreach (var relation in relationEntry.Value)
                        {
                            tooltip.Append("\n    - ").Append(relation);
                        }
                    }
                    tooltip.Append("\n" + moduleEntry.Key).Append(" depends on domains from ").Append(dependencyEntry.Key).Append(":");
                    foreach (var domainEntry in dependencyEntry.Value.DomainDependency)
                    {
                        tooltip.Append("\n  * ").Append(new ProgramPrinter(false).append(domainEntry.Key, "", false, true).Done()).Append(":");
                        foreach (var domain in domainEntry.Value)
                        {
                            tooltip.Append("\n    - ").Append(domain);
                        }
                    }
                    graph.AddEdge(new ExtendedEdge(moduleVertex, moduleToVertex[dependencyEntry.Key], 1) { ToolTip = tooltip.ToString() });
                }
            }
        }

        /// <summary>
        /// Collects vertices without in-edges and then marks everything reachable from them. Each
        /// vertex still unmarked sits only in cycles that no root reaches; it becomes a root too,
        /// and what it reaches is marked. For example, with A-&gt;B-&gt;A alone, neither vertex has
        /// in-edges, so A, the first in vertex order, becomes the root.
        /// </summary>
        private ICollection<ExtendedVertex> FindRoots(ExtendedGraph graph)
        {
            List<ExtendedVertex> roots = new List<ExtendedVertex>();
            foreach (ExtendedVertex cell in graph.Vertices)
            {
                if (graph.InEdges(cell).Count() == 0)
                {
                    roots.Add(cell);
                }
            }

            {
                HashSet<ExtendedVertex> visited = new HashSet<ExtendedVertex>();
                foreach (ExtendedVertex root in roots)
                {
                    VisitSubtree(graph, root, visited);
                }

                foreach (ExtendedVertex cell in graph.Vertices)
                {
                    if (!visited.Contains(cell))
                    {
                        roots.Add(cell);
                        VisitSubtree(graph, cell, visited);
                    }
                }
                return roots;
            }
        }

        /// <summary>
        /// Recursive depth-first marking; checking visited first stops cycles and shared targets
        /// from being walked twice. Recursion depth grows with the length of the longest path.
        /// </summary>
        private void VisitSubtree(ExtendedGraph graph, ExtendedVertex root, HashSet<ExtendedVertex> visited)
        {
            if (visited.Contains(root))
            {
                return;
            }
            visited.Add(root);
            foreach (var outEdge in graph.OutEdges(root))
            {
                VisitSubtree(graph, outEdge.Target, visited);
            }
        }

        /// <summary>
        /// Merges one module's dependencies into two maps of the form name -&gt; depended-on module
        /// -&gt; set of used names. HashSets collapse repeats: domain D depending on {"x","y"} and
        /// then on {"y","z"} in module M ends as D -&gt; {M: {x,y,z}}.
        /// </summary>
        private void AddDependenciesOf(string dependencyModule, ReasoningDependency moduleDependencies, Dictionary<string, IDictionary<string, ICollection<string>>> groupedRelationDependencies, Dictionary<string, IDictionary<string, ICollection<string>>> groupedDomainDependencies)
        {
            foreach (var domainDependencyEntry in moduleDependencies.DomainDependency)
            {
                string domainName = domainDependencyEntry.Key.Name;
                if (!groupedDomainDependencies.ContainsKey(domainName))
                {
                    groupedDomainDependencies.Add(domainName, new Dictionary<string, ICollection<string>>());
                }
                var moduleDependency = groupedDomainDependencies[domainName];
                if (!moduleDependency.ContainsKey(dependencyModule))
                {
                    moduleDependency.Add(dependencyModule, new HashSet<string>());
                }
                ICollection<string> dependencies = moduleDependency[dependencyModule];
                foreach (string dependency in domainDependencyEntry.Value)
                {
                    dependencies.Add(dependency);
                }
            }

            foreach (var relationDependencyEntry in moduleDependencies.RuleDependency)
            {
                // The rule head is cast to Literal, which throws InvalidCastException for any
                // other head type. Rules sharing a head relation are merged under that relation's
                // name.
                string relationName = ((Literal)relationDependencyEntry.Key.Head).RelationName;
                if (!groupedRelationDependencies.ContainsKey(relationName))
                {
                    groupedRelationDependencies.Add(relationName, new Dictionary<string, ICollection<string>>());
                }
                var moduleDependency = groupedRelationDependencies[relationName];
                if (!moduleDependency.ContainsKey(dependencyModule))
                {
                    moduleDependency.Add(dependencyModule, new HashSet<string>());
                }
                ICollection<string> dependencies = moduleDependency[dependencyModule];
                foreach (string dependency in relationDependencyEntry.Value)
                {
                    dependencies.Add(dependency);
                }
            }
        }
    }
}
