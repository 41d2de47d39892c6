/*
 * Builds a Literal from a literal parse node. VisitLiteral creates the Literal with its relation
 * name and context, then walks the argument list. Head-first recursion appends each variable or
 * constant argument to Literal.Values in source order. The argument visitors write into the
 * Literal property, so VisitLiteral must set it before they run.
 */
using System;
using FourqlParser.Structures;

namespace FourqlParser.Parsers.Converters
{
	internal class LiteralConverter : ModuleParserBaseVisitor<Literal>
	{
		public Literal Literal { get; set; }

		public override Literal VisitLiteral(ModuleParser.LiteralContext context)
		{
			if (null != context.RelationName)
			{
				Literal = new Literal
				{
					RelationName = context.RelationName.Text,
					ParserContext = context
				};
			}
			if (null != context.DomainRelationName)
			{
				// Domain relation names are lowercased so they compare equal to lowercase relation
				// names, such as the primitive domain relations ModuleConverter adds.
				Literal = new Literal
				{
					RelationName = context.DomainRelationName.GetText().ToLower(),
					ParserContext = context
				};
			}
			context.LiteralArgs.Accept(this);
			return Literal;
		}

		public override Literal VisitLiteralArguments(ModuleParser.LiteralArgumentsContext context)
		{
			// The head is visited before the tail, which keeps argument order; the returned values
			// are ignored.
			context.Head.Accept(this);
			if (null == context.Tail)
			{
				return null;
			}
			return context.Tail.Accept(this);
		}

		public override Literal VisitNoLiteralArguments(ModuleParser.NoLiteralArgumentsContext context)
		{
			return null;
		}

		public override Literal VisitLiteralVariableArgument(ModuleParser.LiteralVariableArgumentContext context)
		{
			// Variables are stored by name with the VARIABLE type and are not resolved here.
			Literal.Values.Add(new ValueHolder(context.VariableName.Text, DomainType.VARIABLE));
			return null;
		}

		public override Literal VisitLiteralValueArgument(ModuleParser.LiteralValueArgumentContext context)
		{
			Literal.Values.Add(context.Value.Accept(new ValueConverter()));
			return null;
		}
	}
}
