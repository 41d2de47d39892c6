using System;

namespace FourqlModeler.Views.GraphExtensions.WSMGraph
{
    /// <summary>
    /// Describes a specific relation (e.g. 'a(?b:Bool, ?c:Bool, ?d:Bool)/?x:Bool) in the Relations subtree
    /// </summary>
    public class RelationVertex : ExtendedVertex
    {
        /// <summary>
        /// Name and pattern are plain strings stored beside Relation, not read from it.
        /// </summary>
        public String RelationName { get; set; }
        public String RelationPattern { get; set; }
        public FourqlParser.Structures.Relation Relation { get; set; }
    }
}
