namespace FourqlModeler.Views.GraphExtensions.WSMGraph
{
    /// <summary>
    /// Describes the root of the relations subtree of the WSM Graph
    /// </summary>
    public class RelationsVertex : ExtendedVertex
    {
    }
}
