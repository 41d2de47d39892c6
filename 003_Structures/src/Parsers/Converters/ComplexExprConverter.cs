/*
 * Turns an ANTLR parse tree of a module-language expression into a tree of Expression objects,
 * then hands that tree to ExpressionOptimizer. The visitor keeps state on the instance between
 * visits. Literal is the literal whose arguments are being collected, Module is the module
 * expression whose in-list is being filled, and ModuleName is the module that quantifiers default
 * to. The argument-list visitors return these shared objects rather than new ones. So an argument
 * visit only works after VisitLiteral or VisitModuleExpr has set the matching field.
 */
namespace FourqlParser.Parsers.Converters
{
    using System;
    using Antlr4.Runtime;
    using Antlr4.Runtime.Misc;

    using FourqlParser.Structures;

    internal class ComplexExprConverter : ModuleParserBaseVisitor<Expression>
    {
        /// <summary>
        /// Module used as DomainModule by all/exists quantifiers that name no module.
        /// VisitModuleExpr sets it while its body is visited, then restores the enclosing module's
        /// name, or null when there is no enclosing module.
        /// </summary>
        public string ModuleName { get; set; }

        /// <summary>
        /// Literal currently being built. VisitLiteral replaces it, and the argument visitors
        /// append to its Values.
        /// </summary>
        private Literal Literal;

        private ModuleExpression ModuleToNegate = null;

        /// <summary>
        /// Module expression whose in-list values are being collected. It is saved and restored
        /// around each nested module expression.
        /// </summary>
        private ModuleExpression Module = null;

        public Expression convert(ModuleParser.ExpressionRuleContext context)
        {
            ModuleToNegate = null;

            // The whole tree is converted first, and the result is passed to a new optimizer
            // constructed with false.
            return (new Structures.Optimization.ExpressionOptimizer(false)).optimize(context.Accept(this));
        }

        public override Expression VisitExpr([NotNull] ModuleParser.ExprContext context)
        {
            ModuleToNegate = null;

            return context.Expr.Accept(this);
        }

        public override Expression VisitOrExpr([NotNull] ModuleParser.OrExprContext context)
        {
            var expr = new OrExpression
            {
                ParserContext = context
            };

            // Nexts gets one entry, or two when a tail is present; whatever the tail converts to
            // becomes the second entry.
            expr.Nexts.Add(context.Head.Accept(this));

            if (context.Tail != null)
            {
                ModuleToNegate = null;

                expr.Nexts.Add(context.Tail.Accept(this));
            }

            return expr;
        }

        public override Expression VisitAndExpr([NotNull] ModuleParser.AndExprContext context)
        {
            var expr = new AndExpression
            {
                ParserContext = context
            };

            // Same shape as VisitOrExpr: the head, plus the converted tail when there is one.
            expr.Nexts.Add(context.Head.Accept(this));

            if (context.Tail != null)
            {
                ModuleToNegate = null;

                expr.Nexts.Add(context.Tail.Accept(this));
            }

            return expr;
        }

        public override Expression VisitNonNegExpr([NotNull] ModuleParser.NonNegExprContext context)
        {
            return context.Expr.Accept(this);
        }

        public override Expression VisitNegExpr([NotNull] ModuleParser.NegExprContext context)
        {
            var expr = context.Expr.Accept(this);

            var moduleExpr = expr as ModuleExpression;

            // A negated module expression is not wrapped. IsNegative is set on the same object, so
            // negating a module yields a ModuleExpression, while any other child gets a
            // NegExpression wrapper.
            if (moduleExpr != null)
            {
                moduleExpr.IsNegative = true;

                return expr;
            }

            return new NegExpression
            {
                Next = expr,
                ParserContext = context
            };
        }

        public override Expression VisitParentExpr([NotNull] ModuleParser.ParentExprContext context)
        {
            return context.Expr.Accept(this);
        }

        public override Expression VisitModuleExpr([NotNull] ModuleParser.ModuleExprContext context)
        {
            // Saved so a nested module expression puts the outer one back on exit.
            var old = Module;

            // Set before the body is visited so that quantifiers inside the body default to this
            // module.
            this.ModuleName = context.ModuleName.Text;

            // Next is converted before the assignment to Module completes, so while the body runs
            // Module still refers to the enclosing module. Only the in-list below sees Module
            // pointing at the new object.
            Module = new ModuleExpression
            {
                ModuleName = context.ModuleName.Text,
                Next = context.Expr.Accept(this),
                ParserContext = context
            };

            // In-list visitors append to Module.InValues, and their return values are ignored.
            if (context.InList != null)
            {
                context.InList.Accept(this);
            }

            var ret = Module;

            Module = old;

            this.ModuleName = old == null ? null : old.ModuleName;

            return ret;
        }

        public override Expression VisitLiteralExpr([NotNull] ModuleParser.LiteralExprContext context)
        {
            return context.Literal.Accept(this);
        }

        public override Expression VisitLiteral([NotNull] ModuleParser.LiteralContext context)
        {
            // A RelationName token is used as written. The domain-relation alternative is taken
            // from its full text and lowercased.
            this.Literal = new Literal
            {
                RelationName = context.RelationName != null ? context.RelationName.Text : context.DomainRelationName.GetText().ToLower(),
                ParserContext = context
            };

            // Argument visitors append to this.Literal, and the return value is discarded.
            context.LiteralArgs.Accept(this);

            return Literal;
        }

        public override Expression VisitLiteralVariableArgument([NotNull] ModuleParser.LiteralVariableArgumentContext context)
        {
            // Variables are stored by name with DomainType.VARIABLE instead of going through
            // ValueConverter.
            Literal.Values.Add(
                new ValueHolder(context.VariableName.Text, DomainType.VARIABLE)
                );

            return Literal;
        }

        public override Expression VisitLiteralArguments([NotNull] ModuleParser.LiteralArgumentsContext context)
        {
            // Head is visited before tail, so values are appended left to right; for example, p(x,
            // 1) gives Values [x as VARIABLE, 1].
            context.Head.Accept(this);

            if (context.Tail != null)
            {
                context.Tail.Accept(this);
            }

            return Literal;
        }

        public override Expression VisitInLogicArguments([NotNull] ModuleParser.InLogicArgumentsContext context)
        {
            // Each logic value goes through LogicValueConverter and is appended to the current
            // module's InValues; recursing into the tail keeps source order.
            Module.InValues.Add(context.Head.Accept(new LogicValueConverter()));

            if (context.Tail != null)
            {
                context.Tail.Accept(this);
            }

            return Module;
        }

        public override Expression VisitSingleInLogicArgument([NotNull] ModuleParser.SingleInLogicArgumentContext context)
        {
            Module.InValues.Add(context.Head.Accept(new LogicValueConverter()));

            return Module;
        }

        public override Expression VisitLiteralValueArgument([NotNull] ModuleParser.LiteralValueArgumentContext context)
        {
            Literal.Values.Add(
                context.Value.Accept(new ValueConverter())
                );

            return Literal;
        }

        public override Expression VisitNoLiteralArguments([NotNull] ModuleParser.NoLiteralArgumentsContext context)
        {
            return Literal;
        }

        public override Expression VisitAllExpr([NotNull] ModuleParser.AllExprContext context)
        {
            // The body is converted before the node is built. DomainModule falls back to
            // ModuleName, the innermost enclosing module expression's name. VariableDomain takes a
            // named domain as written, or else the primitive domain's text lowercased.
            var expr = context.Expr.Accept(this);

            return new AllExpression
            {
                VariableName = context.VariableName.Text,
                DomainModule = context.ModuleName != null ? context.ModuleName.Text : ModuleName,
                VariableDomain = context.DomainName == null ? context.PrimitiveDomain.GetText().ToLower() : context.DomainName.Text,
                Next = expr,
                ParserContext = context
            };
        }

        public override Expression VisitExistsExpr([NotNull] ModuleParser.ExistsExprContext context)
        {
            // Built the same way as in VisitAllExpr, but producing an ExistsExpression.
            var expr = context.Expr.Accept(this);

            return new ExistsExpression
            {
                VariableName = context.VariableName.Text,
                DomainModule = context.ModuleName != null ? context.ModuleName.Text : ModuleName,
                VariableDomain = context.DomainName == null ? context.PrimitiveDomain.GetText().ToLower() : context.DomainName.Text,
                Next = expr,
                ParserContext = context
            };
        }
    }
}
