/*
 * Compares LogicValues by a private ordering Unknown < False < True < Inconsistent, whatever the
 * order in which LogicValue itself is declared. OrPrim returns the greater operand under this
 * ordering, and Min and Max return its two ends.
 */
using FourqlParser.Structures;

namespace FourQLInterpreter.Reasoning
{
    class LogicPrim : Logic
    {
        enum LogicValuePrim
        {
            Unknown, False, True, Inconsistent
        };

        public static FourqlParser.Structures.LogicValue OrPrim(FourqlParser.Structures.LogicValue lhs, FourqlParser.Structures.LogicValue rhs)
        {
            // On a tie lhs is returned; OrPrim(FALSE, TRUE) gives TRUE because False ranks below
            // True.
            if (ToPrim(lhs) < ToPrim(rhs))
            {
                return rhs;
            }
            return lhs;
        }

        public static FourqlParser.Structures.LogicValue Max()
        {
            return LogicValue.INCONSISTENT;
        }

        public static FourqlParser.Structures.LogicValue Min()
        {
            return LogicValue.UNKNOWN;
        }

        /// <summary>
        /// Any value outside the four listed maps to Unknown, the bottom of the order.
        /// </summary>
        private static LogicValuePrim ToPrim(FourqlParser.Structures.LogicValue value)
        {
            switch (value)
            {
                case FourqlParser.Structures.LogicValue.UNKNOWN: return LogicValuePrim.Unknown;
                case FourqlParser.Structures.LogicValue.FALSE: return LogicValuePrim.False;
                case FourqlParser.Structures.LogicValue.TRUE: return LogicValuePrim.True;
                case FourqlParser.Structures.LogicValue.INCONSISTENT: return LogicValuePrim.Inconsistent;
            }
            return LogicValuePrim.Unknown;
        }
    }
}
