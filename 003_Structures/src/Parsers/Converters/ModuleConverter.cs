/*
 * Converts a module node into a Module. VisitModule creates the Module first, then VisitChildren
 * sends domain, relation, rule and fact nodes to overrides, which add to its collections through
 * fresh sub-converters. Those overrides dereference Module, so it must exist before the children
 * are visited. After all children, one domain relation is added for each primitive DomainType.
 */
using System;
using FourqlParser.Structures;

namespace FourqlParser.Parsers.Converters
{
	internal class ModuleConverter : ModuleParserBaseVisitor<Module>
	{
		public Module Module { get; private set; }

		public override Module VisitModule(ModuleParser.ModuleContext context)
		{
			Module = new Module
			{
				Name = context.ModuleName.Text,
                ParserContext = context
			};
			VisitChildren(context);
			addPrimitiveDomainRelations(Module);
			return Module;
		}

		private void addPrimitiveDomainRelations(Module module)
		{
            // VARIABLE is skipped; every other type yields a one-argument relation, e.g. INTEGER
            // becomes "integer" with PrimitiveDomains[0] set to INTEGER.
            foreach(DomainType type in Enum.GetValues(typeof(DomainType)))
            {
                if(!type.Equals(DomainType.VARIABLE))
                {
                    Relation r = new Relation();
                    r.Name = type.ToString().ToLower();
                    r.PrimitiveDomains[0] = type;
                    module.DomainRelations.Add(r);
                }
            }
		}

		public override Module VisitNoDomains(ModuleParser.NoDomainsContext context)
		{
			return null;
		}

		public override Module VisitDomain(ModuleParser.DomainContext context)
		{
			Domain domain = context.Accept(new DomainConverter());
			Module.Domains.Add(domain);
            // Each user domain is also registered as a one-argument relation of the same name,
            // whose only defined domain is itself.
            Relation domainRelation = new Relation();
            domainRelation.Name = domain.Name;
            domainRelation.DefinedDomains[0] = domain.Name;
			Module.DomainRelations.Add(domainRelation);
			return null;
		}

		public override Module VisitRelation(ModuleParser.RelationContext context)
		{
			Relation relation = context.Accept(new RelationConverter());
			Module.Relations.Add(relation);
			return null;
		}

		public override Module VisitRuleDef(ModuleParser.RuleDefContext context)
		{
			// The body converter receives the owning module's name.
			Rule rule = context.Accept(new RuleConverter{ModuleName = Module.Name});
			Module.Rules.Add(rule);
			return null;
		}

		public override Module VisitFact(ModuleParser.FactContext context)
		{
			Module.Facts.Add(context.Accept(new FactConverter()));
			return null;
		}
	}
}
