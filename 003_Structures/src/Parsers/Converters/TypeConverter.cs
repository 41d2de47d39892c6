/*
 * Maps each type keyword node to its DomainType; RelationConverter uses it for primitively typed
 * relation arguments. VARIABLE has no keyword here, because it only tags variable arguments in
 * literals.
 */
using FourqlParser.Structures;

namespace FourqlParser.Parsers.Converters
{
	internal class TypeConverter : ModuleParserBaseVisitor<DomainType>
	{
		public override DomainType VisitTypeLiteral(ModuleParser.TypeLiteralContext context)
		{
			return DomainType.LITERAL;
		}

		public override DomainType VisitTypeLogic(ModuleParser.TypeLogicContext context)
		{
			return DomainType.LOGIC;
		}

		public override DomainType VisitTypeString(ModuleParser.TypeStringContext context)
		{
			return DomainType.STRING;
		}

		public override DomainType VisitTypeInteger(ModuleParser.TypeIntegerContext context)
		{
			return DomainType.INTEGER;
		}

		public override DomainType VisitTypeReal(ModuleParser.TypeRealContext context)
		{
			return DomainType.REAL;
		}

		/// <summary>
		/// DATE_TIME and DATE are separate types, matching the two separate date formats that
		/// ValueConverter parses.
		/// </summary>
		public override DomainType VisitTypeDateTime(ModuleParser.TypeDateTimeContext context)
		{
			return DomainType.DATE_TIME;
		}
		
		public override DomainType VisitTypeDate(ModuleParser.TypeDateContext context)
		{
			return DomainType.DATE;
		}
	}
}
