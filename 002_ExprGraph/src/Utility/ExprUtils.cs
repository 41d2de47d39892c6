/*
 * Rebuilds an expression tree as a fresh copy, swapping string-typed literal parameters that name
 * a known variable for that variable's value and type. WithReplacements starts an ExprWalker
 * holding the two lookup maps. Each visit method copies its node and recurses into the children
 * through Accept. Exists and All nodes hide their bound variable from the value map while their
 * subtree is visited, then put the outer map back. Replacement needs the name in both maps, so the
 * hidden variable is left as written inside its quantifier.
 */
using FourqlParser.Structures;
using System;
using System.Collections.Generic;

namespace FourqlModeler.Utility
{
    class ExprWalker : Expression.Visitor<Expression>
    {
        public IDictionary<string, DomainType> ValueTypes { get; set; }
        public IDictionary<string, object> Values { get; set; }
        /// <summary>
        /// A parameter is replaced only when it is a string whose text is a key of both Values and
        /// ValueTypes; for example "X" with Values["X"] = 3 becomes a ValueHolder of 3 with
        /// ValueTypes["X"] as its type. Any other parameter is added to the copy as the same
        /// object.
        /// </summary>
        public Expression visitLiteral(Literal literal)
        {
            var res = new Literal { RelationName = literal.RelationName, ParserContext = literal.ParserContext };
            foreach (var param in literal.Values)
            {
                if (param.Type == DomainType.STRING)
                {
                    var paramRef = param.valueAs<string>();
                    if (Values.ContainsKey(paramRef) && ValueTypes.ContainsKey(paramRef))
                    {
                        res.Values.Add(new ValueHolder(Values[paramRef], ValueTypes[paramRef]));
                        continue;
                    }
                }
                res.Values.Add(param);
            }
            return res;
        }

        public Expression visitNeg(NegExpression negExpr)
        {
            return new NegExpression { Next = negExpr.Next.Accept(this), ParserContext = negExpr.ParserContext };
        }

        public Expression visitModule(ModuleExpression moduleExpr)
        {
            // InValues is assigned as the same reference, not copied, so the new and old module
            // nodes share it.
            return new ModuleExpression { Next = moduleExpr.Next.Accept(this), ModuleName = moduleExpr.ModuleName, InValues = moduleExpr.InValues, IsNegative = moduleExpr.IsNegative, ParserContext = moduleExpr.ParserContext };
        }

        public Expression visitAnd(AndExpression andExpr)
        {
            var res = new AndExpression { ParserContext = andExpr.ParserContext };
            foreach (var nextExpr in andExpr.Nexts)
            {
                res.Nexts.Add(nextExpr.Accept(this));
            }
            return res;
        }

        public Expression visitOr(OrExpression orExpr)
        {
            var res = new OrExpression { ParserContext = orExpr.ParserContext };
            foreach (var nextExpr in orExpr.Nexts)
            {
                res.Nexts.Add(nextExpr.Accept(this));
            }
            return res;
        }

        public Expression visitExists(ExistsExpression exExpr)
        {
            // The outer map is saved and a copy without the bound variable is used, so an outer
            // value of the same name is not substituted inside the quantifier. Restoring it
            // afterwards keeps sibling subtrees visited later from losing that value. Only Values
            // is copied; removing the name there is enough, because visitLiteral also needs the
            // name in Values.
            var allValues = this.Values;
            this.Values = new Dictionary<string, object>(allValues);
            this.Values.Remove(exExpr.VariableName);
            var res = new ExistsExpression { Next = exExpr.Next.Accept(this), ParserContext = exExpr.ParserContext, VariableDomain = exExpr.VariableDomain, DomainModule = exExpr.DomainModule, VariableName = exExpr.VariableName };
            this.Values = allValues;
            return res;
        }

        public Expression visitAll(AllExpression allExpr)
        {
            var allValues = this.Values;
            this.Values = new Dictionary<string, object>(allValues);
            this.Values.Remove(allExpr.VariableName);
            var res = new AllExpression { Next = allExpr.Next.Accept(this), ParserContext = allExpr.ParserContext, VariableName = allExpr.VariableName, DomainModule = allExpr.DomainModule, VariableDomain = allExpr.VariableDomain };
            this.Values = allValues;
            return res;
        }
    }

    public class ExprUtils
    {
        /// <summary>
        /// Both maps must be non-null when the tree has string literal parameters, because
        /// visitLiteral looks names up in them.
        /// </summary>
        public static Expression WithReplacements(Expression expr, IDictionary<string, DomainType> valueTypes, IDictionary<string, object> values)
        {
            return expr.Accept(new ExprWalker { ValueTypes = valueTypes, Values = values });
        }
    }
}
