/*
 * Represents a literal that also carries a logic value, with IsNegative as a view of whether that
 * value is FALSE.
 */
using System;

using FourqlParser.Structures.Utils;
using FourqlParser.Structures.Print;


namespace FourqlParser.Structures {
    public class Fact : Literal {
        public LogicValue Value {
            get;
            set;
        }

        public bool IsNegative {
            get {
                return Value == LogicValue.FALSE;
            }
            set {
                // Setting false stores TRUE, so any other logic value held before is replaced.
                Value = (value) ? LogicValue.FALSE : LogicValue.TRUE;
            }
        }

        public Fact()
            : base() {
                Value = LogicValue.TRUE;
        }

        /// <summary>
        /// The new Literal gets its own list but holds the same ValueHolder objects.
        /// </summary>
        public Literal CreateLiteralOfFact() {
            Literal l = new Literal();
            l.RelationName = RelationName;
            l.ParserContext = ParserContext;

            foreach (var val in Values) {
                l.Values.Add(val);
            }

            return l;
        }

        public override bool Equals(object obj) {
            if (obj == null || !(obj is Fact)) return false;

            Fact otherFact = (Fact)obj;
            // Two facts are equal only when they have the same negation and an equal relation name
            // and values.
            return IsNegative.Equals(otherFact.IsNegative) && SignatureEquals(obj);
        }

        public bool SignatureEquals(object obj) {
            return base.Equals(obj);
        }

        public override string ToString() {
            return (IsNegative ? "not " : "") + new ExprPrinter("", false).ConvertExpr(this, true).ToString();
        }
    }
}
