using System;
using System.Collections.Generic;

using FourqlParser.Structures.Utils;
using FourqlParser.Structures.Print;

namespace FourqlParser.Structures {
    /// <summary>
    /// Class representing a single literal, i.e. a single database record
    /// </summary>
    public class Literal : Expression {
        public string RelationName {
            get;
            set;
        }

        /// <summary>
        /// List of values in the literal
        /// </summary>
        public IList<ValueHolder> Values {
            get;
            set;
        }

        public Literal() {
            this.Values = new List<ValueHolder>();
        }
        

        public override R Accept<R>(Expression.Visitor<R> visitor) {
            return visitor.visitLiteral(this);
        }

        /// <summary>
        /// Literals are equal when their relation names match (both null also matches) and their
        /// values are pairwise equal in order.
        /// </summary>
        public override bool Equals(object obj) {
            if (obj == null || !(obj is Literal)) return false;
            if (this == obj) return true;

            Literal otherLiteral = (Literal)obj;

            if (!ComparatorUtils.BothNullsOrNot(RelationName, otherLiteral.RelationName))
                return false;

            if (RelationName != null && !RelationName.Equals(otherLiteral.RelationName))
                return false;

            // Checking the counts first lets the paired enumeration below cover every element.
            if (Values.Count != otherLiteral.Values.Count)
                return false;

            IEnumerator<ValueHolder> e1 = Values.GetEnumerator(),
                e2 = otherLiteral.Values.GetEnumerator();
            
            while (e1.MoveNext() && e2.MoveNext()) {
                if (!e1.Current.Equals(e2.Current))
                    return false;
            }

            return true;
        }

        public override int GetHashCode() {
            // The hash comes from the printed form, so literals that are equal must also print the
            // same. Changing Values changes the hash, so a literal must not change while it sits
            // in a hash set.
            return new ExprPrinter("", false).ConvertExpr(this, true).ToString().GetHashCode();
        }

        /// <summary>
        /// A unique hash given for every one record. Used in a change management, when diffing two version of a program.
        /// Can be changed without affecting the program's logic
        /// </summary>
        public int UniqueHash() {
            // This is the identity hash, so two equal literals usually get different values here.
            return base.GetHashCode();
        }
    }

}
