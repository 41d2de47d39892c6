/*
 * Builds a Fact from a fact clause: the negation flag, the relation name, and argument values
 * converted by ValueConverter.
 */
namespace FourqlParser.Parsers.Converters
{
    using Antlr4.Runtime;
    using Antlr4.Runtime.Misc;

    using FourqlParser.Structures;

    internal class FactConverter : ModuleParserBaseVisitor<Fact>
    {
        /// <summary>
        /// Fact being built; each argument visit appends to its Values.
        /// </summary>
        public Fact Fact { get; private set; }

        public override Fact VisitFact([NotNull] ModuleParser.FactContext context)
        {
            // IsNegative is true whenever the optional negation token was matched.
            Fact = new Fact
            {
                IsNegative = context.IsNegative != null,
                RelationName = context.RelationName.Text,
                ParserContext = context
            };

            context.FactArgs.Accept(this);

            return Fact;
        }

        /// <summary>
        /// Appends the head value, then recurses into the tail. Every argument visit returns null,
        /// so callers get the result from VisitFact or the Fact property.
        /// </summary>
        public override Fact VisitFactArguments([NotNull] ModuleParser.FactArgumentsContext context)
        {
            Fact.Values.Add(context.Head.Accept(new ValueConverter()));

            if (context.Tail == null)
            {
                return null;
            }

            return context.Tail.Accept(this);
        }

        public override Fact VisitNoFactArguments(ModuleParser.NoFactArgumentsContext context)
        {
            return null;
        }
    }
}
