/*
 * Formats one value as literal text for its domain type; it is used for fact and literal
 * arguments.
 */
using System;
using System.Globalization;
using System.Linq;

namespace FourqlParser.Structures.Print
{
    public class ValuePrinter
    {
        public static String ToValueString(ValueHolder value)
        {
            return ToValueString(value.Value, value.Type);
        }

        public static String ToValueString(Object value, DomainType type)
        {
            switch (type)
            {
                case DomainType.STRING:
                    return String.Format("\"{0}\"", value);
                case DomainType.LOGIC:
                    // Booleans print in lowercase, e.g. True as "true".
                    return value.ToString().ToLower();
                case DomainType.REAL:
                    // The invariant culture makes the separator a dot, and whole numbers get ".0":
                    // 3 prints as "3.0", while 2.5 stays "2.5".
                    var numString = Convert.ToString(value, CultureInfo.InvariantCulture);
                    return numString.Contains('.') ? numString : numString + ".0";
                case DomainType.DATE:
                    return ((DateTime)value).ToString("dd-MM-yyyy");
                case DomainType.DATE_TIME:
                    return ((DateTime)value).ToString("dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture);
                default:
                    return value.ToString();
            }
        }
    }
}
