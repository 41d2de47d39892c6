/*
 * Rebuilds an expression tree bottom-up into a simpler equivalent. Nested AND nodes are merged
 * into their parent AND and nested OR nodes into their parent OR, and single-child AND or OR nodes
 * are replaced by their child. With optimizeNeg, a double negation is also removed. Every
 * non-literal node is copied with its ParserContext, while literals and module in-lists are shared
 * with the input tree. The small Is*Expr visitors test node kinds for these steps.
 */
using System.Linq;

namespace FourqlParser.Structures.Optimization {
    internal class ExpressionOptimizer : Expression.Visitor<Expression> {
        private bool OptimizeNeg {
            get;
            set;
        }

        /// <summary>
        /// Double negations are kept unless optimizeNeg is true.
        /// </summary>
        public ExpressionOptimizer(bool optimizeNeg = false) {
            OptimizeNeg = optimizeNeg;
        }

        public Expression optimize(Expression expr) {
            return expr.Accept(this);
        }

        public Expression visitLiteral(Literal literal) {
            return literal;
        }

        public Expression visitNeg(NegExpression negExpr) {
            Expression next = negExpr.Next.Accept(this);
            // The test is made on the already optimized child, so NOT NOT NOT p becomes NOT p: the
            // inner pair collapses to p first, leaving one NOT.
            if (OptimizeNeg && next.Accept(new IsNegExpr())) {
                return ((NegExpression)next).Next;
            }
            else {
                return new NegExpression() { Next = next, ParserContext = negExpr.ParserContext };
            }
        }

        public Expression visitModule(ModuleExpression moduleExpr) {
            // InValues is the same collection as in the input node, not a copy.
            return new ModuleExpression() {
                IsNegative = moduleExpr.IsNegative,
                ModuleName = moduleExpr.ModuleName,
                InValues = moduleExpr.InValues,
                Next = moduleExpr.Next.Accept(this),
                ParserContext = moduleExpr.ParserContext
            };
        }

        public Expression visitAnd(AndExpression andExpr) {
            AndExpression resultExpr = new AndExpression() { ParserContext = andExpr.ParserContext };
            Expression currExpr;
            foreach (Expression inChild in andExpr.Nexts) {
                currExpr = inChild.Accept(this);

                // The child was optimized first, so its own nested ANDs are already merged and
                // lifting one level is enough: AND(a, AND(b, AND(c))) yields AND(a, b, c).
                if (currExpr.Accept(new IsAndExpr())) {
                    foreach (var currOptExpr in ((AndExpression)currExpr).Nexts) {
                        resultExpr.Nexts.Add(currOptExpr);
                    }
                }
                else {
                    resultExpr.Nexts.Add(currExpr);
                }
            }

            // A lone child replaces the node, e.g. AND(p) becomes p; an AND with no children is
            // still returned as an empty AND.
            if (resultExpr.Nexts.Count == 1)
                return resultExpr.Nexts.First();
            return resultExpr;
        }

        public Expression visitOr(OrExpression orExpr) {
            OrExpression resultExpr = new OrExpression() { ParserContext = orExpr.ParserContext };
            Expression currExpr;
            foreach (var inChild in orExpr.Nexts) {
                currExpr = inChild.Accept(this);

                // Same merging as for AND: OR(a, OR(b, c)) yields OR(a, b, c).
                if (currExpr.Accept(new IsOrExpr())) {
                    foreach (var currOptExpr in ((OrExpression)currExpr).Nexts) {
                        resultExpr.Nexts.Add(currOptExpr);
                    }
                }
                else {
                    resultExpr.Nexts.Add(currExpr);
                }
            }

            if (resultExpr.Nexts.Count == 1)
                return resultExpr.Nexts.First();
            return resultExpr;
        }

        public Expression visitExists(ExistsExpression exExpr) {
            Expression next = exExpr.Next.Accept(this);

            return new ExistsExpression() {
                DomainModule = exExpr.DomainModule,
                VariableDomain = exExpr.VariableDomain,
                VariableName = exExpr.VariableName,
                Next = next,
                ParserContext = exExpr.ParserContext
            };
        }

        public Expression visitAll(AllExpression allExpr) {
            Expression next = allExpr.Next.Accept(this);

            return new AllExpression() {
                DomainModule = allExpr.DomainModule,
                VariableDomain = allExpr.VariableDomain,
                VariableName = allExpr.VariableName,
                Next = next,
                ParserContext = allExpr.ParserContext
            };
        }
    }
    /// <summary>
    /// Each of these visitors answers true for one node kind and false, through defaultValue, for
    /// every other kind.
    /// </summary>
    public class IsNegExpr : Expression.AbstractVisitor<bool> {
        public override bool visitNeg(NegExpression negExpr) {
            return true;
        }

        protected override bool defaultValue() {
            return false;
        }
    }
    public class IsAndExpr : Expression.AbstractVisitor<bool> {
        public override bool visitAnd(AndExpression andExpr) {
            return true;
        }

        protected override bool defaultValue() {
            return false;
        }
    }
    public class IsOrExpr : Expression.AbstractVisitor<bool> {
        public override bool visitOr(OrExpression orExpr) {
            return true;
        }

        protected override bool defaultValue() {
            return false;
        }
    }
}
