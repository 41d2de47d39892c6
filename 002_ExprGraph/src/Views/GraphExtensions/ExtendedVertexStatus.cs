/*
 * Two states a graph vertex can be in: None or VariableSelection.
 */
namespace FourqlModeler.Views.GraphExtensions
{
    public enum ExtendedVertexStatus
    {
        None,
        VariableSelection
    }
}
