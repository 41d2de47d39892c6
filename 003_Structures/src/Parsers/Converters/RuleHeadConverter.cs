/*
 * Converts a rule head into a Fact, reusing LiteralConverter for the relation name and arguments,
 * and marks it negative when a negation token is present.
 */
using FourqlParser.Structures;

namespace FourqlParser.Parsers.Converters
{
	internal class RuleHeadConverter : ModuleParserBaseVisitor<Fact>
	{
		public Fact Fact { get; private set; }

		public override Fact VisitRuleHead(ModuleParser.RuleHeadContext context)
		{
			Literal literal = context.Literal.Accept(new LiteralConverter());
			Fact = new Fact
			{
				IsNegative = null != context.IsNegative,
				RelationName = literal.RelationName,
				Values = literal.Values,
                ParserContext = context
			};
			return Fact;
		}
	}
}
