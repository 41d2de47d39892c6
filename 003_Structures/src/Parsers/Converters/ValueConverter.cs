/*
 * Turns constant value nodes into ValueHolder objects that pair the parsed .NET value with its
 * DomainType; LiteralConverter uses it for constant arguments.
 */
using System;
using System.Globalization;
using FourqlParser.Structures;

namespace FourqlParser.Parsers.Converters
{
	internal class ValueConverter : ModuleParserBaseVisitor<ValueHolder>
	{
		public override ValueHolder VisitValueLogic(ModuleParser.ValueLogicContext context)
		{
			return new ValueHolder(context.LogicValue.Accept(new LogicValueConverter()), DomainType.LOGIC);
		}

		public override ValueHolder VisitValueLiteral(ModuleParser.ValueLiteralContext context)
		{
			return new ValueHolder(context.LiteralValue.Text, DomainType.LITERAL);
		}

		public override ValueHolder VisitValueString(ModuleParser.ValueStringContext context)
		{
			String text = context.StringValue.Text;
			// The first and last characters are dropped, e.g. "abc" with its delimiters (length 5)
			// gives Substring(1, 3), which is abc.
			return new ValueHolder(text.Substring(1, text.Length - 2), DomainType.STRING);
		}

		public override ValueHolder VisitValueInteger(ModuleParser.ValueIntegerContext context)
		{
			// Int32.Parse throws OverflowException for numbers outside the Int32 range, e.g.
			// 2147483648.
			return new ValueHolder(Int32.Parse(context.IntegerValue.Text), DomainType.INTEGER);
		}

		public override ValueHolder VisitValueReal(ModuleParser.ValueRealContext context)
		{
			// The invariant culture makes "1.5" parse with a dot separator whatever the machine's
			// locale is.
			return new ValueHolder(Double.Parse(context.RealValue.Text, CultureInfo.InvariantCulture), DomainType.REAL);
		}

		public override ValueHolder VisitValueDate(ModuleParser.ValueDateContext context)
		{
			// The text must match day-month-year with dashes exactly; any other shape throws
			// FormatException.
			return new ValueHolder(DateTime.ParseExact(context.DateValue.Text, "dd-MM-yyyy", CultureInfo.InvariantCulture), DomainType.DATE);
		}

		public override ValueHolder VisitValueDateTime(ModuleParser.ValueDateTimeContext context)
		{
			// Same layout as dates, followed by a 24-hour hour and minute.
			return new ValueHolder(DateTime.ParseExact(context.DateTimeValue.Text, "dd-MM-yyyy HH:mm", CultureInfo.InvariantCulture), DomainType.DATE_TIME);
		}
	}
}
