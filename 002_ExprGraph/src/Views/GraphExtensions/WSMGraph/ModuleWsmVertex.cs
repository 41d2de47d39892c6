using System;

namespace FourqlModeler.Views.GraphExtensions.WSMGraph
{
    /// <summary>
    /// A ModuleWsmVertex describes a Module entry in the WSM Graph
    /// </summary>
    public class ModuleWsmVertex : ExtendedVertex
    {
        /// <summary>
        /// Not derived from Module; callers set both and keep them matched.
        /// </summary>
        public String ModuleName { get; set; }
        public FourqlParser.Structures.Module Module { get; set; }
    }
}
