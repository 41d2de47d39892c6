/*
 * Implements the connectives of a four-valued logic over LogicValue. Or keeps the larger operand
 * and And the smaller, by the enum's declared order. Not swaps TRUE and FALSE and leaves other
 * values as they are, and Then gives implication.
 */
using FourqlParser.Structures;

namespace FourQLInterpreter.Reasoning
{
    class Logic
    {
        public static LogicValue Or(LogicValue lhs, LogicValue rhs)
        {
            if (lhs < rhs)
            {
                return rhs;
            }
            return lhs;
        }

        public static LogicValue And(LogicValue lhs, LogicValue rhs)
        {
            if (lhs > rhs)
            {
                return rhs;
            }
            return lhs;
        }

        public static LogicValue Not(LogicValue value)
        {
            switch (value)
            {
                case LogicValue.FALSE: return LogicValue.TRUE;
                case LogicValue.TRUE: return LogicValue.FALSE;
                default: return value;
            }
        }

        /// <summary>
        /// Implication is TRUE when the antecedent is UNKNOWN or FALSE. Otherwise only an
        /// INCONSISTENT or equal consequent gives TRUE, so Then(TRUE, UNKNOWN) is FALSE.
        /// </summary>
        public static LogicValue Then(LogicValue antecedent, LogicValue consequent)   
        {
            switch (antecedent)
            {
                case LogicValue.UNKNOWN:
                case LogicValue.FALSE:
                    return LogicValue.TRUE;
                default:
                    if (consequent.Equals(LogicValue.INCONSISTENT)) return LogicValue.TRUE;
                    if (consequent.Equals(antecedent)) return LogicValue.TRUE;
                    return LogicValue.FALSE;
            }
        }
    }
}
