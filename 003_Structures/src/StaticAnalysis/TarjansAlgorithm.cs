/*
 * Finds strongly connected components among modules, so that mutually dependent modules can be
 * grouped. run builds one Vertex per module and adds an edge to every existing module that the
 * module's rule bodies or domain imports name. It then starts the recursive runFor from each
 * vertex that is not yet indexed. The index counter, the vertex stack and the set of on-stack
 * names are instance fields shared by both methods. A component is recorded only after every
 * component reachable from it, so referenced modules' components come before those of modules that
 * depend on them.
 */
using System;
using System.Collections.Generic;

using FourqlParser.Structures;

namespace FourqlParser.StaticAnalysis {
    public class TarjansAlgorithm {
        /// <summary>
        /// Next discovery number handed out by runFor; it starts at 0.
        /// </summary>
        int Index;

        ICollection<ICollection<Module>> StronglyConnectedComponents = new List<ICollection<Module>>();

        /// <summary>
        /// Names of the modules currently on VertexStack, so the on-stack test in runFor does not
        /// have to search the stack.
        /// </summary>
        ICollection<string> VerticesOnStack = new HashSet<string>();

        Stack<Vertex> VertexStack = new Stack<Vertex>();

        public ICollection<ICollection<Module>> run(IDictionary<string, Module> moduleMap) {
            List<Vertex> vertices = new List<Vertex>();
            Dictionary<string, Vertex> cache = new Dictionary<string, Vertex>();

            Vertex vertex;
            //create vertices
            foreach (var module in moduleMap.Values) {
                vertex = new Vertex {Module = module};
                cache[module.Name] = vertex;
                vertices.Add(vertex);
            }

            //create connections between vertices
            HashSet<String> references;
            IDictionary<string, ICollection<string>> domainReferences;
            Vertex outVertex;
            foreach (var module in moduleMap.Values) {
                references = new HashSet<string>();
                foreach (var rule in module.Rules) {
                    // Only the keys of the returned map are used, as the names of referenced
                    // modules.
                    domainReferences = new ModuleReferenceFinder().GetReferences(module.Name, rule.Body);

                    foreach (var target in domainReferences.Keys) {
                        references.Add(target);
                    }
                }

                foreach (var domain in module.Domains) {
                    if (domain.Imports != null) {
                        foreach (var import in domain.Imports)
                            references.Add(import.Item1);
                    }
                }

                //remove self reference
                references.Remove(module.Name);

                outVertex = cache[module.Name];
                // References to modules absent from moduleMap are dropped, so they never become
                // vertices or edges.
                foreach (var reference in references) {
                    //if a module from which a relation is imported does not exists, module will have no values in a relation, therefore can be skipped
                    if (cache.ContainsKey(reference)) {
                        outVertex.EdgesTo.Add(cache[reference]);
                    }
                }
            }

            foreach (var currVertex in vertices) {
                if (!currVertex.Index.HasValue)
                    runFor(currVertex);
            }

            return this.StronglyConnectedComponents;
        }

        private void runFor(Vertex vertex) {
            // Index and LowLink start equal; LowLink then only decreases toward the smallest index
            // still on the stack that can be reached.
            vertex.Index = Index;
            vertex.LowLink = Index++;

            VertexStack.Push(vertex);

            VerticesOnStack.Add(vertex.Module.Name);

            foreach (Vertex currVertex in vertex.EdgesTo) {
                if (!currVertex.Index.HasValue) {
                    runFor(currVertex);
                    vertex.LowLink = Math.Min(vertex.LowLink, currVertex.LowLink);
                }
                else if (VerticesOnStack.Contains(currVertex.Module.Name)) {
                    vertex.LowLink = Math.Min(vertex.LowLink, currVertex.Index.Value);
                }
            }

            // A vertex whose LowLink equals its own index is the root of a component: everything
            // above it on the stack, plus itself, is popped as one component.
            if (vertex.LowLink == vertex.Index.Value) {
                List<Module> currComponent = new List<Module>();
                Vertex w;
                do {
                    w = VertexStack.Pop();
                    currComponent.Add(w.Module);
                    VerticesOnStack.Remove(w.Module.Name);
                }
                while (vertex != w);
                this.StronglyConnectedComponents.Add(currComponent);
            }
        }
    }


    class Vertex {
        public Module Module { get; set; }
        /// <summary>
        /// Null until runFor visits the vertex; run uses this to pick unvisited starting points.
        /// </summary>
        public Nullable<int> Index { get; set; }
        public int LowLink { get; set; }
        public ICollection<Vertex> EdgesTo { get; set; }

        public Vertex() {
            this.LowLink = Int32.MaxValue;
            this.EdgesTo = new List<Vertex>();
        }
    }
}
