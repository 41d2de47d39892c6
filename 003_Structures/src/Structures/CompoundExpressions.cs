/*
 * Defines the tree nodes of rule-body expressions. Unary nodes wrap one Next child and multi nodes
 * hold an ordered Nexts list. Each concrete node's Accept calls the matching visitor method, so
 * visitors such as the optimizer and the printers handle every node kind without type tests.
 */
using System.Collections.Generic;

namespace FourqlParser.Structures {
    public abstract class UnaryExpression : Expression {
        public Expression Next {
            get;
            set;
        }
    }

    public class NegExpression : UnaryExpression {
        public override R Accept<R>(Expression.Visitor<R> visitor) {
            return visitor.visitNeg(this);
        }
    }

    /// <summary>
    /// Qualifies its Next expression with ModuleName; the printer writes it as Module.Next followed
    /// by an optional in-list.
    /// </summary>
    public class ModuleExpression : UnaryExpression {
        /// <summary>
        /// Name of the module
        /// </summary>
        public string ModuleName {
            get;
            set;
        }

        /// <summary>
        /// To comply with the definition of logic variables in the IDB record it has to have two contraries - <a>true</a> (module.relation(...)) 
        /// and <a>false</a>
        /// </summary>
        public bool IsNegative {
            get;
            set;
        }

        /// <summary>
        /// Logic values in the <a>in</a> clause
        /// </summary>
        public ICollection<LogicValue> InValues {
            get;
            set;
        }

        /// <summary>
        /// InValues starts empty, never null, so the printer's Count check works on fresh nodes.
        /// </summary>
        public ModuleExpression() {
            InValues = new List<LogicValue>();
        }

        public override R Accept<R>(Expression.Visitor<R> visitor) {
            return visitor.visitModule(this);
        }
    }

    /// <summary>
    /// Shared fields of EXISTS and ALL. DomainModule may be null, which the printer treats like the
    /// current module and leaves out.
    /// </summary>
    public abstract class QantifierExpression : UnaryExpression {
        public string VariableName {
            get;
            set;
        }

        public string VariableDomain {
            get;
            set;
        }

        public string DomainModule {
            get;
            set;
        }
    }

    public class ExistsExpression : QantifierExpression {
        public override R Accept<R>(Expression.Visitor<R> visitor) {
            return visitor.visitExists(this);
        }
    }

    public class AllExpression : QantifierExpression {
        public override R Accept<R>(Expression.Visitor<R> visitor) {
            return visitor.visitAll(this);
        }
    }

    public abstract class MultiExpression : Expression {
        public ICollection<Expression> Nexts {
            get;
            set;
        }

        /// <summary>
        /// Nexts starts as an empty list so children can be added directly; the optimizer and the
        /// printers treat zero or one child specially.
        /// </summary>
        public MultiExpression() {
            Nexts = new List<Expression>();
        }
    }

    public class AndExpression : MultiExpression {
        public override R Accept<R>(Expression.Visitor<R> visitor) {
            return visitor.visitAnd(this);
        }
    }

    public class OrExpression : MultiExpression {
        public override R Accept<R>(Expression.Visitor<R> visitor) {
            return visitor.visitOr(this);
        }
    }
}
