/*
 * Lets callers clear a console view or cap its line count.
 */
namespace FourqlModeler.Views.ViewInterfaces
{
    public interface IConsoleView
    {
        void Clear();
        void LimitConsoleToLines(int lines);
    }
}
