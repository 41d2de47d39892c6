/*
 * Maps each logic-value parse node to the matching LogicValue constant.
 */
using FourqlParser.Structures;

namespace FourqlParser.Parsers.Converters
{
	internal class LogicValueConverter : ModuleParserBaseVisitor<LogicValue>
	{
		public override LogicValue VisitValueLogic(ModuleParser.ValueLogicContext context)
		{
			// The wrapper node delegates to its inner node, so callers may pass either the wrapper
			// or the inner logic value.
			return context.LogicValue.Accept(this);
		}

		public override LogicValue VisitValueTrue(ModuleParser.ValueTrueContext context)
		{
			return LogicValue.TRUE;
		}

		public override LogicValue VisitValueFalse(ModuleParser.ValueFalseContext context)
		{
			return LogicValue.FALSE;
		}

		public override LogicValue VisitValueInconsistent(ModuleParser.ValueInconsistentContext context)
		{
			return LogicValue.INCONSISTENT;
		}

		public override LogicValue VisitValueUnknown(ModuleParser.ValueUnknownContext context)
		{
			return LogicValue.UNKNOWN;
		}
	}
}
