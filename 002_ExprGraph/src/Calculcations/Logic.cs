/*
 * Combines logic values by the order of the LogicValue enum: or returns the larger operand and and
 * returns the smaller.
 */
using FourqlParser.Structures;

namespace FourqlModeler.Calculcations
{
    class Logic
    {
        public static LogicValue or(LogicValue lhs, LogicValue rhs)
        {
            // When the operands are equal, lhs is returned.
            if (lhs < rhs)
            {
                return rhs;
            }
            return lhs;
        }

        public static LogicValue and(LogicValue lhs, LogicValue rhs)
        {
            if (lhs > rhs)
            {
                return rhs;
            }
            return lhs;
        }

        /// <summary>
        /// TRUE and FALSE are swapped, and every other value is returned unchanged.
        /// </summary>
        public static LogicValue not(LogicValue value)
        {
            switch (value)
            {
                case LogicValue.TRUE:
                    return LogicValue.FALSE;
                case LogicValue.FALSE:
                    return LogicValue.TRUE;
                default:
                    return value;
            }
        }
    }
}
