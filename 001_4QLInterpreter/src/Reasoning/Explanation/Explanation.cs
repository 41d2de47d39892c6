/*
 * Records literal logic values, quantifier logic values and quantifier variable values in three
 * lists that start empty, and renders them as text. Null entries are allowed and print as "null".
 */
using FourqlParser.Structures;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace FourQLInterpreter.Reasoning.Explanation
{
    public class Explanation
    {
        public IList<LogicValue?> LiteralValues { get; set; }
        public IList<LogicValue?> QuantifierValues { get; set; }
        public IList<ValueHolder> QuantifierVariables { get; set; }

        public Explanation()
        {
            LiteralValues = new List<LogicValue?>();
            QuantifierValues = new List<LogicValue?>();
            QuantifierVariables = new List<ValueHolder>();
        }

        /// <summary>
        /// Each entry is followed by " |". The literal line is always written, even when empty,
        /// while each quantifier line is appended on a new line only when its list has entries. For
        /// example, one null literal and no quantifiers gives just "LiteralValues: null |".
        /// </summary>
        public override string ToString()
        {
            StringBuilder strBuilder = new StringBuilder("LiteralValues: ");
            foreach (var literalValue in LiteralValues)
            {
                strBuilder.Append((literalValue != null ? literalValue.ToString() : "null") + " |");
            }

            if (QuantifierValues.Count > 0)
            {
                strBuilder.Append("\nQuantifierValues: ");
                foreach (var quantValue in QuantifierValues)
                {
                    strBuilder.Append((quantValue != null ? quantValue.ToString() : "null") + " |");
                }
            }

            if (QuantifierVariables.Count > 0)
            {
                strBuilder.Append("\nQuantifierVariables: ");
                foreach (var quantVariable in QuantifierVariables)
                {
                    strBuilder.Append((quantVariable != null ? quantVariable.ToString() : "null") + " |");
                }
            }

            return strBuilder.ToString();
        }
    }
}
