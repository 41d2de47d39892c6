/*
 * Tests for the 4QL parser, which take program and query text through ParserDispatcher and check
 * the result. A program test either expects zero errors and then compares what ProgramPrinter or
 * ExprPrinter prints, or gathers analysis errors per rule. The Parse helper always runs parse,
 * then toProgram, then a zero-error assert, then checkProgram, so each caller gets a program that
 * has been checked. The theories feed query strings to parseExpr and expect no errors for
 * well-formed ones and at least one error for each malformed one.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FourqlParser.Parsers;
using FourqlParser.StaticAnalysis;
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using Xunit;

namespace FourqlTests
{
    public class ParserTests
    {
        /// <summary>
        /// Every value form a relation column can hold: logic values in several spellings (TRUE,
        /// true, unknown, incons, inconsistent), strings with spaces, negative integers, reals
        /// ending in a dot, dates, date-times, and a literal domain column. It also carries a block
        /// comment and a line comment, which the round-trip test counts.
        /// </summary>
        private const string Values = @"/* values */
module main {
  domains { d : literal; }
  relations { vals(logic, string, integer, real, date, date_time, d); }
  rules { vals(unknown, ""s"", 0, 0., 01-01-2000, 01-01-2000 00:00, X) WHEN vals(TRUE, ""a b"", -1, -1., 01-09-1939, 01-09-1939 01:01, X) OR NOT vals(incons, ""s"", 7, 1.5, 31-12-1999, 31-12-1999 23:59, X); }
  facts { vals(true, ""a b"", -1, -1., 01-09-1939, 01-09-1939 01:01, _abc); // a fact
          NOT vals(inconsistent, ""s"", 7, 1.5, 31-12-1999, 31-12-1999 23:59, a1); }
}";

        /// <summary>
        /// When hidden is given, the parser adds to it what it sets aside, such as comments. The
        /// error count is asserted to be zero before checkProgram runs, so a syntax error fails the
        /// test here and not inside the check.
        /// </summary>
        private static Program Parse(string text, ICollection<HiddenData> hidden = null)
        {
            var errors = new ParserDispatcher.Errors();
            var program = ParserDispatcher.toProgram(ParserDispatcher.parseProgram(text, errors, hidden));
            Assert.Equal(0, errors.ErrorCount);
            ParserDispatcher.checkProgram(program);
            return program;
        }

        [Fact]
        public void EveryValueFormPrintsAndParsesAgain()
        {
            var hidden = new List<HiddenData>();
            var culture = CultureInfo.CurrentCulture;
            // The printer must not follow the current culture: under pl-PL the asserts below still
            // expect a dot, so "-1." comes back as "-1.0".
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL"); // a comma decimal separator
            string printed;
            try
            {
                printed = new ProgramPrinter(true).append(Parse(Values, hidden).Modules.Single(), "").Done();
            }
            finally
            {
                // Restored in finally so that a failed parse cannot leave pl-PL in force for the
                // tests that run after this one in the same process.
                CultureInfo.CurrentCulture = culture;
            }
            Assert.Contains("vals(true, \"a b\", -1, -1.0, 01-09-1939, 01-09-1939 01:01, _abc);", printed);
            Assert.Contains("NOT vals(inconsistent, \"s\", 7, 1.5, 31-12-1999, 31-12-1999 23:59, a1);", printed);
            // Printing the reparsed output must give the same text again, so printed text is a
            // fixed point of print-then-parse.
            Assert.Equal(printed, new ProgramPrinter(true).append(Parse(printed).Modules.Single(), "").Done());
            // The two comments are the block comment before the module and the line comment after
            // the first fact.
            Assert.Equal(2, hidden.Count(h => h.IsComment));
        }

        [Fact]
        public void GatheredErrorsAreKeptPerRule()
        {
            var errors = new ParserDispatcher.Errors();
            // checkProgram is not called here, so the errors below come only from
            // ProgramAnalysisGatherErrors.
            var program = ParserDispatcher.toProgram(ParserDispatcher.parseProgram(
                "module m { relations { p(literal); q(literal); } rules { p(X) when missing.s(X); q(Y) when p(X); p(X) when q(X); } facts { } }", errors));
            var module = program.Modules.Single();
            new ProgramAnalysisGatherErrors().checkExpressions(new Dictionary<string, Module> { ["m"] = module }, new List<string>());
            var invalid = module.InvalidDefinitions.InvalidRules;
            // Only two of the three rules are invalid: the first names a module that does not
            // exist, and the second has Y in its head but not in its body. The third, p(X) when
            // q(X), is fine. InvalidRules is keyed by the rule objects in module.Rules order.
            Assert.Equal(2, invalid.Count);
            Assert.Contains(invalid[module.Rules.First()], e => e.Message.Contains("missing"));
            Assert.Contains(invalid[module.Rules.ElementAt(1)], e => e.Message.Contains("There is no variable 'Y'"));
        }

        [Theory]
        [InlineData("m.p(X) and NOT m.q(X)")]
        [InlineData("EXISTS X : m.d (m.p(X) or m.q(X))")]
        [InlineData("ALL X : integer m.p(X) in { true, unknown }")]
        public void QueriesParse(string query)
        {
            var errors = new ParserDispatcher.Errors();
            Assert.NotNull(ParserDispatcher.toExpr(ParserDispatcher.parseExpr(query, errors)));
            Assert.Equal(0, errors.ErrorCount);
        }

        [Fact]
        public void ExpressionsPrintWithTheGivenSignsAndModule()
        {
            var errors = new ParserDispatcher.Errors();
            var expr = ParserDispatcher.toExpr(ParserDispatcher.parseExpr("m.(EXISTS X : m.d p(X) or NOT EXISTS Y : m.d (p(Y) and q(Y)))", errors));
            // The last three arguments give the signs for or, and and not. Inside "m.( ... )" the
            // domain "m.d" prints as "d", and the negated EXISTS is wrapped in parentheses.
            Assert.Equal("m.(EXISTS X : d p(X) | ~ (EXISTS Y : d (p(Y) & q(Y))))", new ExprPrinter("", false, "|", "&", "~").ConvertExpr(expr, false).ToString());
        }

        [Theory]
        [InlineData("b.q(X) and EXISTS Y : b.d b.q(Y)")]
        [InlineData("b.q(X) and ALL Y : b.d b.q(Y)")]
        public void QuantifierDomainsCountAmongTheModuleReferences(string body)
        {
            var errors = new ParserDispatcher.Errors();
            var references = new ModuleReferenceFinder().GetReferences("a", ParserDispatcher.toExpr(ParserDispatcher.parseExpr(body, errors)));
            // With "a" as the current module, module b is referenced through relation q, used
            // twice, and through the quantifier domain d. Each name appears once, so the sorted
            // list is exactly d, q.
            Assert.Equal(new[] { "d", "q" }, references["b"].OrderBy(r => r));
        }

        /// <summary>
        /// The malformed cases are: a trailing "and"; EXISTS without ": domain"; "maybe", which is
        /// not a logic value; and a date with one-digit day and month, unlike the two-digit dates
        /// in Values.
        /// </summary>
        [Theory]
        [InlineData("m.p(X) and")]
        [InlineData("EXISTS X m.p(X)")]
        [InlineData("m.p(X) in { maybe }")]
        [InlineData("m.p(1-2-2000)")]
        public void MalformedQueriesGiveErrors(string query)
        {
            var errors = new ParserDispatcher.Errors();
            ParserDispatcher.parseExpr(query, errors);
            Assert.NotEqual(0, errors.ErrorCount);
        }
    }
}
