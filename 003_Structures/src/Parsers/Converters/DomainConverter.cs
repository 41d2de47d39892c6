/*
 * Builds a Domain from a domain declaration: its name token, its type through TypeConverter, and
 * its imports through ImportConverter. When the declaration has no imports clause, imports become
 * a new empty list.
 */
namespace FourqlParser.Parsers.Converters
{
    using System;
    using Antlr4.Runtime;
    using Antlr4.Runtime.Misc;

    using FourqlParser.Structures;

    internal class DomainConverter : ModuleParserBaseVisitor<Domain>
    {
        public override Domain VisitDomain([NotNull] ModuleParser.DomainContext context)
        {
            return new Domain()
            {
                Name = context.DomainName.Text,
                Type = context.Type.Accept(new TypeConverter()),
                ParserContext = context,
                Imports = context.domainImports() == null ? new System.Collections.Generic.List<Tuple<string, string>>() : context.domainImports().Accept(new ImportConverter())
            };
        }
    }
}
