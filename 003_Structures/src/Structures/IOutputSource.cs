/*
 * Reports start and end line and column numbers bounding one span.
 */
namespace FourqlParser.Structures {
public interface IOutputSource
	{
	    int startLine();
	    int endLine();
        int startColumn();
        int endColumn();
	}
}
