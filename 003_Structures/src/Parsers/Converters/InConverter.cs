/*
 * Converts an in-list into a list of logic values in source order, recursing over its head/tail
 * alternatives.
 */
namespace FourqlParser.Parsers.Converters
{
    using System.Collections.Generic;
    using Antlr4.Runtime.Misc;

    using FourqlParser.Structures;

    internal class InConverter : ModuleParserBaseVisitor<IList<LogicValue>>
    {
        public override IList<LogicValue> VisitSingleInLogicArgument([NotNull] ModuleParser.SingleInLogicArgumentContext context)
        {
            return new List<LogicValue>() { context.Head.Accept(new LogicValueConverter()) };
        }

        public override IList<LogicValue> VisitInLogicArguments([NotNull] ModuleParser.InLogicArgumentsContext context)
        {
            // The tail is built first and the head inserted at index 0; for example, a, b, c
            // becomes [c], then [b, c], then [a, b, c].
            var tail = context.Tail.Accept(this);
            tail.Insert(0, context.Head.Accept(new LogicValueConverter()));

            return tail;
        }
    }
}
