using FourqlParser.Structures;

namespace FourqlModeler.Calculcations
{
    class Logic
    {
        public static LogicValue or(LogicValue lhs, LogicValue rhs)
        {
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

        public static LogicValue not(LogicValue value)
        {
            switch (value)
            {
                case LogicValue.True:
                    return LogicValue.False;
                case LogicValue.False:
                    return LogicValue.True;
                default:
                    return value;
            }
        }
    }
}
