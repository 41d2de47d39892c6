/*
 * Builds a copy of an expression tree in which variables named in the Values dictionary are
 * replaced by their bound values, leaving the original tree untouched. Each visit method rebuilds
 * its node and recurses into children through Accept, so the copy keeps the input's shape.
 * Quantifier nodes hide their own variable from the dictionary while their body is visited, so a
 * variable bound by exists or all is not replaced inside it. SetInFact applies the same
 * replacement to a single fact outside the visitor.
 */
using System;
using System.Collections.Generic;
using FourqlParser.Structures;

namespace FourqlModeler.Calculcations
{
    public class ExprValueSetter :Expression.Visitor<Expression>
    {
        /// <summary>
        /// Maps variable names to values. The quantifier visits change it during a traversal and
        /// put it back afterwards, so one instance should serve one traversal at a time.
        /// </summary>
        public IDictionary<string,ValueHolder> Values { get; set; }

        public ExprValueSetter(IDictionary<string,ValueHolder> values)
        {
            Values = values;
        }

        public Fact SetInFact(Fact fact)
        {
            Fact newFact = new Fact()
            {
                IsNegative=fact.IsNegative,
                RelationName=fact.RelationName,
                ParserContext=fact.ParserContext
            };
            foreach (ValueHolder value in fact.Values)
            {
                // Only values typed as variables whose name is a key are replaced. Constants and
                // unbound variables are copied as new holders with the same value and type.
                if (value.Type == DomainType.VARIABLE && Values.ContainsKey(value.valueAs<string>()))
                {
                    ValueHolder newVal = Values[value.valueAs<string>()];
                    newFact.Values.Add(new ValueHolder(newVal.Value,newVal.Type));
                }
                else
                {
                    newFact.Values.Add(new ValueHolder(value.Value,value.Type));
                }
            }
            return newFact;
        }

        public Expression visitLiteral(Literal literal)
        {
            Literal newLit = new Literal()
            {
                ParserContext = literal.ParserContext,
                RelationName = literal.RelationName
            };
            foreach (ValueHolder value in literal.Values)
            {
                if (value.Type == DomainType.VARIABLE && Values.ContainsKey(value.valueAs<string>()))
                {
                    // A key that maps to null still counts as bound, and the variable becomes the
                    // placeholder "?" with the variable's own type.
                    ValueHolder newVal = Values[value.valueAs<string>()] ??
                                         new ValueHolder("?", value.Type);
                    newLit.Values.Add(new ValueHolder(newVal.Value,newVal.Type));
                }
                else
                {
                    newLit.Values.Add(new ValueHolder(value.Value,value.Type));
                }
            }
            return newLit;
        }

        public Expression visitNeg(NegExpression negExpr)
        {
            NegExpression newNeg = new NegExpression()
            {
                ParserContext = negExpr.ParserContext,
                Next = negExpr.Next.Accept(this)
            };
            return newNeg;
        }

        /// <summary>
        /// InValues is copied into a new list so the copy does not share it with the original node,
        /// and Next is rebuilt recursively.
        /// </summary>
        public Expression visitModule(ModuleExpression moduleExpr)
        {
            ModuleExpression newMod = new ModuleExpression()
            {
                ParserContext = moduleExpr.ParserContext,
                IsNegative = moduleExpr.IsNegative,
                ModuleName=moduleExpr.ModuleName,
                InValues=new List<LogicValue>(moduleExpr.InValues),
                Next=moduleExpr.Next.Accept(this)
            };
            return newMod;
        }

        /// <summary>
        /// And and Or keep their child order, and an empty Nexts list yields an empty node.
        /// </summary>
        public Expression visitAnd(AndExpression andExpr)
        {
            AndExpression newAnd = new AndExpression()
            {
                ParserContext=andExpr.ParserContext
            };
            foreach (Expression exp in andExpr.Nexts)
            {
                newAnd.Nexts.Add(exp.Accept(this));
            }
            return newAnd;
        }

        public Expression visitOr(OrExpression orExpr)
        {
            OrExpression newOr = new OrExpression()
            {
                ParserContext=orExpr.ParserContext
            };
            foreach (Expression exp in orExpr.Nexts)
            {
                newOr.Nexts.Add(exp.Accept(this));
            }
            return newOr;
        }

        public Expression visitExists(ExistsExpression exExpr)
        {
            ValueHolder val=null;
            // With Values {X: a}, exists X (p(X)) stays exists X (p(X)), while a free p(X)
            // elsewhere becomes p(a), because the binding is taken out before the body is visited.
            if (Values.ContainsKey(exExpr.VariableName))
            {
                val = Values[exExpr.VariableName];
                Values.Remove(exExpr.VariableName);
            }
            ExistsExpression newExpr = new ExistsExpression()
            {
                ParserContext = exExpr.ParserContext,
                VariableDomain=exExpr.VariableDomain,
                DomainModule=exExpr.DomainModule,
                VariableName=exExpr.VariableName,
                Next=exExpr.Next.Accept(this)
            };
            // The removed binding is restored after the body, so sibling subexpressions visited
            // later still see it.
            if (val!=null)
            {
                Values[exExpr.VariableName] = val;
            }
            return newExpr;
        }

        /// <summary>
        /// Same shadowing and restoring as visitExists, for the universal quantifier.
        /// </summary>
        public Expression visitAll(AllExpression allExpr)
        {
            ValueHolder val = null;
            if (Values.ContainsKey(allExpr.VariableName))
            {
                val = Values[allExpr.VariableName];
                Values.Remove(allExpr.VariableName);
            }
            AllExpression newExpr = new AllExpression()
            {
                ParserContext = allExpr.ParserContext,
                VariableDomain = allExpr.VariableDomain,
                DomainModule = allExpr.DomainModule,
                VariableName = allExpr.VariableName,
                Next = allExpr.Next.Accept(this)
            };
            if (val != null)
            {
                Values[allExpr.VariableName] = val;
            }
            return newExpr;
        }
    }
}
