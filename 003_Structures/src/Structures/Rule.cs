/*
 * A rule pairs a fact head with an expression body; DomainRule is false unless set, and ToString
 * prints the rule on one line.
 */
using System;

namespace FourqlParser.Structures
{
    public class Rule : OutputSource
    {
        public Fact Head { get; set; }
        public Expression Body { get; set; }

        public bool DomainRule { get; set; }

        public Rule()
        {
            DomainRule = false;
        }

        public override String ToString()
        {
            return new Print.ProgramPrinter(false).append(this, "", false).Done();
        }
    }
}
