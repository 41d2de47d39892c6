/*
 * Arranges modules into numbered layers by dependency. A module depends on each module referenced
 * in its rule bodies and on each module it imports a domain from. ConstructHierarchy rebuilds
 * vertices and edges from the module list, propagates layers so a dependent sits above all its
 * dependencies, and groups vertices by layer. GetModuleSubgraph collects the dependents of one
 * module, and AddModule places a new module without relayering the rest.
 */
using FourqlParser.Structures;
using FourqlParser.StaticAnalysis;
using System;
using System.Collections.Generic;

namespace FourQLInterpreter.WSM
{
    public class ModuleHierarchy
    {
        private IDictionary<string, Vertex> _vertexMap;

        /// <summary>
        /// Maps a layer number to its vertices; because it is sorted, lower layers are listed
        /// first.
        /// </summary>
        private IDictionary<int, ICollection<Vertex>> _hierarchyGraph;

        private ICollection<Module> _modules;

        public ModuleHierarchy(ICollection<Module> modules)
        {
            _vertexMap = new Dictionary<string, Vertex>();
            _hierarchyGraph = new SortedDictionary<int, ICollection<Vertex>>();
            _modules = modules;
            foreach (var module in modules)
            {
                _vertexMap[module.Name] = new Vertex(module);
            }

        }

        /// <summary>
        /// Every module named by a rule or an import must be in the module list, or the _vertexMap
        /// lookup throws.
        /// </summary>
        public IDictionary<int, ICollection<Vertex>> ConstructHierarchy()
        {
            _vertexMap = new Dictionary<string, Vertex>();
            _hierarchyGraph = new SortedDictionary<int, ICollection<Vertex>>();
            foreach (var module in _modules)
            {
                _vertexMap[module.Name] = new Vertex(module);
            }

            ICollection<Vertex> addedVerticies = new HashSet<Vertex>();
            foreach (var vertex in _vertexMap.Values)
            {
                var module = vertex.Module;

                foreach (Rule rule in module.Rules)
                {
                    var result = new ModuleReferenceFinder().GetReferences(module.Name, rule.Body);
                    foreach (String mod in result.Keys)
                    {
                        vertex.EdgesTo.Add(_vertexMap[mod]);
                        _vertexMap[mod].EdgesFrom.Add(vertex);
                    }
                }
                foreach (var domain in module.Domains)
                {
                    if (domain.Imports != null)
                    {
                        foreach (var imported in domain.Imports)
                        {
                            vertex.EdgesTo.Add(_vertexMap[imported.Item1]);
                            _vertexMap[imported.Item1].EdgesFrom.Add(vertex);
                        }
                    }
                }

                // Drops a self-dependency. Modules with no dependencies left get layer -1, so the
                // LayerDfs call with 0 passes its check and propagates upward from them.
                vertex.EdgesTo.Remove(vertex);
                if (vertex.EdgesTo.Count == 0)
                {
                    vertex.Layer = -1;
                }
                addedVerticies.Add(vertex);
            }
            // If C uses B and B uses A, A goes from -1 to 0, B to 1 and C to 2. A vertex reached
            // by several paths keeps the largest layer offered.
            foreach (var v in addedVerticies)
            {
                LayerDfs(v, 0);
            }
            foreach (var v in _vertexMap.Values)
            {
                if (!_hierarchyGraph.ContainsKey(v.Layer))
                {
                    _hierarchyGraph[v.Layer] = new HashSet<Vertex>();
                }
                _hierarchyGraph[v.Layer].Add(v);
            }
            return _hierarchyGraph;
        }

        /// <summary>
        /// Raises a vertex only if its layer is lower, then offers layer + 1 to each dependent. The
        /// self-edge is removed first, so a self-referencing module does not recurse into itself.
        /// </summary>
        void LayerDfs(Vertex vertex, int layer)
        {
            if (vertex.Layer < layer)
            {
                vertex.EdgesFrom.Remove(vertex);
                vertex.Layer = layer;
                foreach (Vertex v in vertex.EdgesFrom)
                {
                    LayerDfs(v, layer + 1);
                }
            }
        }


        /// <summary>
        /// Returns every direct or transitive dependent of the module, grouped by layer.
        /// </summary>
        public SortedDictionary<int, ICollection<Vertex>> GetModuleSubgraph(string module)
        {
            Vertex curr = _vertexMap[module];
            SortedDictionary<int, ICollection<Vertex>> subGraph = new SortedDictionary<int, ICollection<Vertex>>();

            foreach (Vertex v in curr.EdgesFrom)
            {
                PushVertex(v, subGraph);
            }

            return subGraph;
        }

        /// <summary>
        /// The Contains check makes a shared dependent get expanded only once.
        /// </summary>
        void PushVertex(Vertex vertex, IDictionary<int, ICollection<Vertex>> graph)
        {
            if (!graph.ContainsKey(vertex.Layer))
            {
                graph[vertex.Layer] = new HashSet<Vertex>();
            }
            if (!graph[vertex.Layer].Contains(vertex))
            {
                graph[vertex.Layer].Add(vertex);


                foreach (Vertex v in vertex.EdgesFrom)
                {
                    PushVertex(v, graph);
                }
            }
        }

        /// <summary>
        /// A name already present leaves everything unchanged, and referenced modules must already
        /// be vertices.
        /// </summary>
        public IDictionary<int, ICollection<Vertex>> AddModule(Module module)
        {
            if (!_vertexMap.ContainsKey(module.Name))
            {
                Vertex currentModule = new Vertex(module);
                _vertexMap[module.Name] = currentModule;

                foreach (var rule in module.Rules)
                {
                    var result = new ModuleReferenceFinder().GetReferences(module.Name, rule.Body);
                    foreach (String mod in result.Keys)
                    {
                        currentModule.EdgesTo.Add(_vertexMap[mod]);
                        _vertexMap[mod].EdgesFrom.Add(currentModule);
                    }
                }

                foreach (var domain in module.Domains)
                {
                    if (domain.Imports != null)
                    {
                        foreach (var imported in domain.Imports)
                        {
                            currentModule.EdgesTo.Add(_vertexMap[imported.Item1]);
                            _vertexMap[imported.Item1].EdgesFrom.Add(currentModule);
                        }
                    }
                }

                currentModule.EdgesTo.Remove(currentModule);
                currentModule.EdgesFrom.Remove(currentModule);
                // The layer is one above the highest dependency, or 0 with none. Dependencies at
                // layers 0 and 2 raise maxLevel to 1, then to 3.
                int maxLevel = 0;
                foreach (Vertex v in currentModule.EdgesTo)
                {
                    if (v.Layer >= maxLevel)
                    {
                        maxLevel = v.Layer + 1;
                    }
                }
                currentModule.Layer = maxLevel;
                if (!_hierarchyGraph.ContainsKey(maxLevel))
                {
                    _hierarchyGraph[maxLevel] = new HashSet<Vertex>();
                }
                _hierarchyGraph[maxLevel].Add(currentModule);

            }
            return _hierarchyGraph;
        }
    }
}
