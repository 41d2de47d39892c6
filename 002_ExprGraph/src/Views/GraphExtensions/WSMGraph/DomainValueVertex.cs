using System;

namespace FourqlModeler.Views.GraphExtensions.WSMGraph
{
    /// <summary>
    /// A Value in a Domain of the WSM Graph
    /// </summary>
    public class DomainValueVertex : ExtendedVertex
    {
        /// <summary>
        /// Held as Object; nothing here checks it against any domain.
        /// </summary>
        public Object Value { get; set; }
    }
}
