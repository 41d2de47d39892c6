/*
 * Builds a Relation declaration from its name and argument list. The argument list is walked
 * head-first. Each argument is either a named domain, stored in DefinedDomains, or a primitive
 * type, stored in PrimitiveDomains.
 */
using FourqlParser.Structures;

namespace FourqlParser.Parsers.Converters
{
	internal class RelationConverter : ModuleParserBaseVisitor<Relation>
	{
		public Relation Relation { get; private set; }

		public override Relation VisitRelation(ModuleParser.RelationContext context)
		{
			Relation = new Relation
			{
				Name = context.RelationName.Text,
                ParserContext = context
			};
			context.RelationArgs.Accept(this);
			return Relation;
		}

		public override Relation VisitRelationArguments(ModuleParser.RelationArgumentsContext context)
		{
			context.Head.Accept(this);
			if (null == context.Tail)
			{
				return null;
			}
			return context.Tail.Accept(this);
		}

		public override Relation VisitNoRelationArguments(ModuleParser.NoRelationArgumentsContext context)
		{
			return null;
		}

		public override Relation VisitRelationDomainArg(ModuleParser.RelationDomainArgContext context)
		{
			// The slot index comes from Relation.paramCount(), read before this entry is written.
			Relation.DefinedDomains[Relation.paramCount()] = context.DomainName.Text;
			return null;
		}

		public override Relation VisitRelationTypeArg(ModuleParser.RelationTypeArgContext context)
		{
			// Primitive type keywords are mapped by TypeConverter.
			Relation.PrimitiveDomains[Relation.paramCount()] = context.Type.Accept(new TypeConverter());
			return null;
		}
	}
}
