/*
 * Renders an expression as a single line for display: the printer output has its newlines turned
 * into spaces and surrounding whitespace trimmed.
 */
using FourqlParser.Structures;
using FourqlParser.Structures.Print;

namespace FourqlModeler.Calculcations.Communication
{
    public class ModuleCalcDataUtils
    {
        public static string ExprToString(Expression expr)
        {
            return new ExprPrinter("", false, "OR", "AND", "NOT").ConvertExpr(expr, true)
                                                                 .ToString()
                                                                 .Replace("\n", " ")
                                                                 .Trim();
        }
    }
}
