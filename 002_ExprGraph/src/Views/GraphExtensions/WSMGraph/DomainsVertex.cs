namespace FourqlModeler.Views.GraphExtensions.WSMGraph
{
    /// <summary>
    /// Describes the root of the domains subtree of the WSM Graph
    /// </summary>
    public class DomainsVertex : ExtendedVertex
    {
    }
}
