using System;

namespace FourqlModeler.Views.GraphExtensions.WSMGraph
{
    /// <summary>
    /// Describes a specific domain (e.g. 'Bool') in the Domains subtree
    /// </summary>
    public class DomainVertex : ExtendedVertex
    {
        /// <summary>
        /// Set independently; nothing here keeps name, pattern or type matched to Domain.
        /// </summary>
        public String DomainName { get; set; }
        public String DomainPattern { get; set; }
        public FourqlParser.Structures.DomainType DomainType { get; set; }
        public FourqlParser.Structures.Domain Domain { get; set; }
    }
}
