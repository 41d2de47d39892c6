/*
 * Turns a rule definition into a Rule. The head comes from RuleHeadConverter and the body from
 * ComplexExprConverter, which receives ModuleName; set ModuleName before visiting.
 */
using FourqlParser.Structures;

namespace FourqlParser.Parsers.Converters
{
	internal class RuleConverter : ModuleParserBaseVisitor<Rule>
	{
		public Rule Rule { get; set; }

		public string ModuleName { get; set; }

		public override Rule VisitRuleDef(ModuleParser.RuleDefContext context)
		{
			Rule = new Rule
			{
				Head = context.Head.Accept(new RuleHeadConverter()),
				Body = new ComplexExprConverter{ModuleName = ModuleName}.convert(context.Body),
                ParserContext = context
			};
			return Rule;
		}
	}
}
