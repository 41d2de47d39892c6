/*
 * Collects a domain-imports clause into a set of (module name, domain name) pairs.
 */
namespace FourqlParser.Parsers.Converters
{
    using System.Collections.Generic;
    using Antlr4.Runtime.Misc;
    using System;

    using FourqlParser.Structures;

    internal class ImportConverter : ModuleParserBaseVisitor<ICollection<Tuple<string, string>>>
    {
        public override ICollection<Tuple<string, string>> VisitDomainImports([NotNull] ModuleParser.DomainImportsContext context)
        {
            // Tuple compares by value, so the HashSet drops repeated pairs: importing the same
            // domain twice yields one entry, and element order is not kept.
            var imports = new HashSet<Tuple<string, string>>(); 

            foreach (var domain in context.domainName())
            {
                imports.Add(new Tuple<string,string>(domain.ModuleName.Text, domain.DomainName.Text));
            }

            return imports;
        }
    }
}
