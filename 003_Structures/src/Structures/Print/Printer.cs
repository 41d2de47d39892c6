/*
 * Turns expressions into text. Printer owns a StringBuilder that every append writes into, and
 * PrintNewLines decides whether line breaks appear or are replaced by spaces. ExprPrinter walks an
 * expression with its visitor methods, each writing into the shared builder and returning it.
 * Children are written through appendWithBrackets, which asks ExprRequiresBrackets whether the
 * child needs parentheses under the parent's kind. The Module property holds the module being
 * printed, so quantifier domains from that module are written without a module prefix.
 */
using Antlr4.Runtime;
using System;
using System.Linq;
using System.Text;

namespace FourqlParser.Structures.Print {
    public class Printer {
        protected bool PrintNewLines;

        public StringBuilder Builder;

        public Printer(bool printNewLines = true) {
            PrintNewLines = printNewLines;
            Builder = new StringBuilder();
        }

        protected virtual Printer Append(string str) {
            Builder.Append(str);
            return this;
        }

        /// <summary>
        /// With newlines off, the space goes before the text, so a closing ';' prints as ' ;' after
        /// the expression.
        /// </summary>
        protected virtual Printer AppendLine(string str = "") {
            if (PrintNewLines) {
                Builder.AppendLine(str);
            }
            else {
                Builder.Append(" ");
                Builder.Append(str);
            }

            return this;
        }

        /// <summary>
        /// Unlike AppendLine, the line break here depends only on the argument, not on
        /// PrintNewLines.
        /// </summary>
        protected virtual Printer AppendNewLineNoSpace(string str, bool appendWithNewLine) {
            if (appendWithNewLine)
                Builder.AppendLine(str);
            else
                Builder.Append(str);

            return this;
        }
    }

    public class ExprPrinter : Printer, Expression.Visitor<StringBuilder> {
        /// <summary>
        /// Written once at the start of ConvertExpr and, in newline mode, before each OR sign.
        /// </summary>
        private string Indent;

        public string Module { get; set; }

        private string OrSign;
        private string AndSign;
        private string NotSign;

        /// <summary>
        /// These signs include their trailing space, so no extra space is appended after them.
        /// </summary>
        private string ExistsSign = "EXISTS ";
        private string AllSign = "ALL ";

        public ExprPrinter(string indent = "", bool printNewLines = true,
            string orSign = "OR", string andSign = "AND", string notSign = "NOT") : base(printNewLines) {
            this.Indent = indent;
            this.OrSign = orSign;
            this.AndSign = andSign;
            this.NotSign = notSign;
        }

        /// <summary>
        /// Returns the printer's own builder, so a second call on the same printer appends after
        /// the first result.
        /// </summary>
        public StringBuilder ConvertExpr(Expression expr, bool appendSemicolon = true) {
            this.Append(Indent);
            expr.Accept(this);
            if (appendSemicolon) {
                this.AppendLine(";");
            }
            return this.Builder;
        }

        public StringBuilder visitLiteral(Literal literal) {
            this.Append(String.Format("{0}(", literal.RelationName));

            bool isFirst = true;

            foreach (var valHolder in literal.Values) {
                if (isFirst) {
                    isFirst = false;
                }
                else {
                    this.Append(", ");
                }

                this.Append(ValuePrinter.ToValueString(valHolder));
            }

            this.Append(")");

            return this.Builder;
        }

        public StringBuilder visitNeg(NegExpression negExpr) {
            this.Append(NotSign + " ");
            this.appendWithBrackets(negExpr.Next, ExprType.Not);

            return this.Builder;
        }

        public StringBuilder visitExists(ExistsExpression exExpr) {
            this.Append(ExistsSign);

            //print variable name and domain and negate if required (just to look better)
            if (exExpr.DomainModule == null || exExpr.DomainModule.Equals(this.Module)) {
                this.Append(String.Format("{0} : {1} ", exExpr.VariableName, exExpr.VariableDomain));
            }
            else {
                this.Append(String.Format("{0} : {1}.{2} ", exExpr.VariableName, exExpr.DomainModule, exExpr.VariableDomain));
            }

            this.appendWithBrackets(exExpr.Next, ExprType.Quantifier);

            return this.Builder;
        }

        public StringBuilder visitAll(AllExpression allExpr) {
            this.Append(AllSign);

            //print variable name and domain and negate if required (just to look better)
            if (allExpr.DomainModule == null || allExpr.DomainModule.Equals(this.Module)) {
                this.Append(String.Format("{0} : {1} ", allExpr.VariableName, allExpr.VariableDomain));
            }
            else {
                this.Append(String.Format("{0} : {1}.{2} ", allExpr.VariableName, allExpr.DomainModule, allExpr.VariableDomain));
            }

            this.appendWithBrackets(allExpr.Next, ExprType.Quantifier);

            return this.Builder;
        }

        public StringBuilder visitModule(ModuleExpression moduleExpr) {
            if (moduleExpr.IsNegative)
                this.Builder.Append(NotSign + " ");

            // Module is switched to this node's module for the nested expression and restored
            // afterwards, so nested ModuleExpressions save and restore it like a stack.
            var oldModule = this.Module;
            this.Module = moduleExpr.ModuleName;
            this.Append(moduleExpr.ModuleName);
            this.Append(".");

            this.appendWithBrackets(moduleExpr.Next, ExprType.Module);

            // Values are lowercased, e.g. TRUE and FALSE print as ' in { true, false }'.
            if (moduleExpr.InValues.Count > 0) {
                this.Append(" in { ");

                bool isFirst = true;

                foreach (var val in moduleExpr.InValues) {
                    if (isFirst) {
                        isFirst = false;
                    }
                    else {
                        this.Append(", ");
                    }

                    this.Append(val.ToString().ToLower());
                }
                this.Append(" }");
            }

            this.Module = oldModule;

            return this.Builder;
        }

        public StringBuilder visitAnd(AndExpression andExpr) {
            bool isFirst = true;
            foreach (var currNext in andExpr.Nexts) {
                if (isFirst) {
                    isFirst = false;
                }
                else {
                    this.Append(" " + this.AndSign + " ");
                }
                this.appendWithBrackets(currNext, ExprType.And);
            }
            return this.Builder;
        }

        public StringBuilder visitOr(OrExpression orExpr) {
            bool isFirst = true;
            foreach (var currNext in orExpr.Nexts) {
                if (isFirst) {
                    isFirst = false;
                    // The first operand is written in place. Each later one starts a new line (or
                    // a space without newlines), then the indent and OR sign, and is printed by a
                    // fresh printer indented two more spaces, whose text is appended.
                    currNext.Accept(this);
                }
                else {

                    this.AppendLine();
                    this.Append((PrintNewLines ? this.Indent : "") + this.OrSign + " ");

                    // The fresh printer copies Module, so prefixes are decided the same way inside
                    // the nested operand.
                    this.Append(currNext.Accept(new ExprPrinter(this.Indent + "  ", PrintNewLines, OrSign, AndSign, NotSign) { Module = this.Module }).ToString());
                }
            }

            return this.Builder;
        }

        public StringBuilder appendWithBrackets(Expression expr, ExprType currExpr) {
            // The choice depends on the child node and the parent's kind; ExprRequiresBrackets
            // answers false for literals.
            bool doesRequireBrackets = expr.Accept(new ExprRequiresBrackets(currExpr));
            if (doesRequireBrackets) {
                this.Append("(");
            }

            expr.Accept(this);

            if (doesRequireBrackets) {
                this.Append(")");
            }

            return this.Builder;
        }
    }

    public class ExprRequiresBrackets : Expression.AbstractVisitor<bool> {
        public ExprType PrevExpr {
            get;
            set;
        }

        public ExprRequiresBrackets(ExprType prevExpr) {
            PrevExpr = prevExpr;
        }

        /// <summary>
        /// An AND with zero or one child never gets brackets; otherwise it gets them only under
        /// NOT, a module or a quantifier, e.g. NOT (a AND b).
        /// </summary>
        public override bool visitAnd(AndExpression andExpr) {
            if (andExpr.Nexts.Count <= 1)
                return false;
            return PrevExpr == ExprType.Not ||
                   PrevExpr == ExprType.Module ||
                   PrevExpr == ExprType.Quantifier;
        }

        public override bool visitOr(OrExpression orExpr) {
            if (orExpr.Nexts.Count <= 1)
                return false;
            // An OR with two or more children is bracketed under every parent except another OR.
            return PrevExpr != ExprType.Or;
        }

        public override bool visitNeg(NegExpression negExpr) {
            // A NOT directly under NOT or a module is bracketed, e.g. NOT (NOT p).
            return PrevExpr == ExprType.Not || PrevExpr == ExprType.Module;
        }

        public override bool visitModule(ModuleExpression moduleExpr) {
            // Only a negated module node under NOT gets brackets: NOT (NOT M.p).
            return PrevExpr == ExprType.Not && moduleExpr.IsNegative;
        }

        /// <summary>
        /// Quantifiers are bracketed under any parent.
        /// </summary>
        public override bool visitAll(AllExpression allExpr) {
            return true;
        }

        public override bool visitExists(ExistsExpression exExpr) {
            return true;
        }

        protected override bool defaultValue() {
            return false;
        }
    }
}
