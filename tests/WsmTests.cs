/*
 * Tests of how the interpreter evaluates programs with four logic values. They cover derivation
 * through rules, inconsistency and how it spreads, connectives, quantifiers over domains,
 * in-lists, the math module and row explanations. Each test loads a fresh interpreter with
 * TestUtils.Load and reads the results through TestUtils.Query, keyed by the joined values of the
 * free variables.
 */
using System.Collections.Generic;
using System.Linq;
using FourqlParser.Structures;
using Xunit;
using static FourqlTests.TestUtils;

namespace FourqlTests
{
    public class WsmTests
    {
        [Fact]
        public void RulesDeriveFactsTransitively()
        {
            var family = Load(ReplTests.Family);
            var ancestor = Query(family, "people.ancestor(X, Y)");
            Assert.Equal(LogicValue.TRUE, ancestor["ann,bob"]);
            Assert.Equal(LogicValue.TRUE, ancestor["ann,cid"]);
            // cid,ann cannot be derived, yet it has a row with UNKNOWN, so the result lists value
            // combinations that no rule or fact makes true.
            Assert.Equal(LogicValue.UNKNOWN, ancestor["cid,ann"]);
        }

        [Fact]
        public void InconsistencyComesFromAFactAndItsNegationAndSpreadsThroughRules()
        {
            var m = Load(@"module m {
              relations { a(literal); b(literal); c(literal); d(literal); }
              rules { b(X) when a(X); NOT c(X) when m.a(X) in { true, inconsistent }; d(X) when NOT a(X); }
              facts { a(x); NOT a(x); a(y); NOT a(z); }
            }");
            // x has a fact and its negation (INCONSISTENT), y only the fact (TRUE), and z only the
            // negation (FALSE).
            Assert.Equal(new Dictionary<string, LogicValue> { ["x"] = LogicValue.INCONSISTENT, ["y"] = LogicValue.TRUE, ["z"] = LogicValue.FALSE }, Query(m, "m.a(X)"));
            // b copies a through its rule, but for z the body is FALSE and b stays UNKNOWN: a rule
            // whose body fails does not make its head false.
            Assert.Equal(new Dictionary<string, LogicValue> { ["x"] = LogicValue.INCONSISTENT, ["y"] = LogicValue.TRUE, ["z"] = LogicValue.UNKNOWN }, Query(m, "m.b(X)"));
            // The body is TRUE for x and y, whose values are in the list, so the negated head
            // makes c FALSE. z's value is not in the list, so c(z) stays UNKNOWN.
            Assert.Equal(new Dictionary<string, LogicValue> { ["x"] = LogicValue.FALSE, ["y"] = LogicValue.FALSE, ["z"] = LogicValue.UNKNOWN }, Query(m, "m.c(X)"));
            // d(X) when NOT a(X): x gives NOT INCONSISTENT = INCONSISTENT, y gives NOT TRUE =
            // FALSE (so d stays UNKNOWN), and z gives NOT FALSE = TRUE.
            Assert.Equal(new Dictionary<string, LogicValue> { ["x"] = LogicValue.INCONSISTENT, ["y"] = LogicValue.UNKNOWN, ["z"] = LogicValue.TRUE }, Query(m, "m.d(X)"));
        }

        [Fact]
        public void ExplanationOfARowDescribesItsChosenFreeVariableValues()
        {
            var m = Load(@"module m {
              relations { v(literal); }
              facts { v(t); NOT v(f); NOT v(g); }
            }");
            // Explain is switched on before the query is run, since the explanation fields are
            // read from the rows that query returns.
            m.ExpressionEvaluator.Explain = true;
            var row = m.Query("m.v(Y)", new List<string>()).Rows.Single();
            Assert.Equal(LogicValue.TRUE, row.Value);
            Assert.Equal("t", row.Values.Single().Value);
            Assert.Equal(new LogicValue?[] { LogicValue.TRUE }, row.RowExplanation.LiteralValues);

            // a quantifier's witness is the value that set its result, not a later one that left it as it was
            m = Load(@"module m {
              domains { d : literal; }
              relations { p(d); q(d); }
              facts { p(a); NOT p(a); NOT p(b); q(a); NOT q(a); q(b); }
            }");
            m.ExpressionEvaluator.Explain = true;
            // p(a) is INCONSISTENT and p(b) is FALSE, so a sets the result of EXISTS and b leaves
            // it unchanged. Under ALL, q(a) is INCONSISTENT and q(b) is TRUE, so the witness is
            // again a.
            Assert.Equal("a", m.Query("EXISTS X : m.d m.p(X)", new List<string>()).Rows.Single().RowExplanation.QuantifierVariables.Single().Value);
            Assert.Equal("a", m.Query("ALL X : m.d m.q(X)", new List<string>()).Rows.Single().RowExplanation.QuantifierVariables.Single().Value);
        }

        [Fact]
        public void ConnectivesFollowTheTruthOrdering()
        {
            var m = Load(@"module m {
              relations { v(literal); }
              facts { v(t); NOT v(f); v(i); NOT v(i); }
            }");
            // The queries have no free variables, so each result sits under the key "". TRUE and
            // INCONSISTENT give INCONSISTENT, but FALSE and INCONSISTENT give FALSE. TRUE or
            // INCONSISTENT gives TRUE. u has no fact, so the fourth query is UNKNOWN or FALSE,
            // which is UNKNOWN.
            Assert.Equal(LogicValue.INCONSISTENT, Query(m, "m.v(t) and m.v(i)")[""]);
            Assert.Equal(LogicValue.FALSE, Query(m, "m.v(f) and m.v(i)")[""]);
            Assert.Equal(LogicValue.TRUE, Query(m, "m.v(t) or m.v(i)")[""]);
            Assert.Equal(LogicValue.UNKNOWN, Query(m, "m.v(u) or NOT m.v(t)")[""]);
            Assert.Equal(LogicValue.INCONSISTENT, Query(m, "NOT m.v(i)")[""]);
        }

        [Fact]
        public void QuantifiersRangeOverTheirDomain()
        {
            var m = Load(@"module m {
              domains { d : literal; e : literal; }
              relations { p(d); q(e); }
              facts { p(a); p(b); NOT p(c); }
            }");
            // p(c) is FALSE, so EXISTS is TRUE and ALL is FALSE. The in-list turns each of TRUE
            // and FALSE into TRUE, so ALL becomes TRUE. Domain e has no values: EXISTS over it is
            // FALSE and ALL is TRUE.
            Assert.Equal(LogicValue.TRUE, Query(m, "EXISTS X : m.d m.p(X)")[""]);
            Assert.Equal(LogicValue.FALSE, Query(m, "ALL X : m.d m.p(X)")[""]);
            Assert.Equal(LogicValue.TRUE, Query(m, "ALL X : m.d m.p(X) in { true, false }")[""]);
            Assert.Equal(LogicValue.FALSE, Query(m, "EXISTS X : m.e m.q(X)")[""]);
            Assert.Equal(LogicValue.TRUE, Query(m, "ALL X : m.e m.q(X)")[""]);
        }

        [Fact]
        public void InListsCastValuesToTrueOrFalse()
        {
            var m = Load(ReplTests.Family);
            var likes = Query(m, "people.likes(X, Y) in { inconsistent, unknown }");
            // likes(ann, bob) is INCONSISTENT and likes(bob, ann) is UNKNOWN. Both are in the
            // list, so both become TRUE. parent(ann, bob) is TRUE, which is not in { false }, so
            // it becomes FALSE.
            Assert.Equal(LogicValue.TRUE, likes["ann,bob"]);
            Assert.Equal(LogicValue.TRUE, likes["bob,ann"]);
            Assert.Equal(LogicValue.FALSE, Query(m, "people.parent(X, Y) in { false }")["ann,bob"]);
        }

        [Fact]
        public void MathRelationsAndImportedDomainsJoinWithModules()
        {
            var m = Load(ReplTests.Family);
            // cid's age of 10 fails math.gt, yet elder(cid) is UNKNOWN rather than FALSE, since a
            // failed rule body sets nothing.
            Assert.Equal(new Dictionary<string, LogicValue> { ["ann"] = LogicValue.TRUE, ["bob"] = LogicValue.TRUE, ["cid"] = LogicValue.UNKNOWN }, Query(m, "town.elder(X)"));
            var older = Query(m, "people.age(X, N) and math.gt(N, 30)");
            Assert.Equal(LogicValue.TRUE, older["ann,70"]);
            Assert.Equal(LogicValue.FALSE, older["cid,10"]);
            // math.eq also compares literals, and math.sum(2, 3, 5) holds because 2 + 3 = 5.
            Assert.Equal(LogicValue.TRUE, Query(m, "math.eq(a, a) and math.sum(2, 3, 5)")[""]);
            // 100000 × 100000 = 10^10, and 10^10 − 2 × 2^32 = 1410065408, so a FALSE here shows
            // the product is not wrapped to 32 bits.
            Assert.Equal(LogicValue.FALSE, Query(m, "math.product(100000, 100000, 1410065408)")[""]);
            // 2147483647 + 1 wrapped to 32 bits would be −2147483648, and FALSE shows the sum does
            // not wrap either.
            Assert.Equal(LogicValue.FALSE, Query(m, "math.sum(2147483647, 1, -2147483648)")[""]);
        }
    }
}
