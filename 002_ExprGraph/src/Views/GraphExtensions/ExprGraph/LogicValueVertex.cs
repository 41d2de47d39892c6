/*
 * Base graph vertex carrying an optional logic value; LogicValueString shows its text, or "?" when
 * the value is unknown.
 */
using FourqlParser.Structures;

namespace FourqlModeler.Views.GraphExtensions.ExprGraph
{
    public class LogicValueVertex : ExtendedVertex
    {
        public LogicValue? LogicValue { get; set; }

        public string LogicValueString {
            get { return LogicValue != null ? LogicValue.ToString() : "?"; }
        }

        public LogicValueVertex()
            :base() {
        }
    }
}
