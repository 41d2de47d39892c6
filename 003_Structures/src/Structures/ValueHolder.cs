/*
 * Stores one literal argument together with its DomainType; equality and hashing use both, and
 * ValueFactory supplies a placeholder value for each type.
 */
using System;
using FourqlParser.Structures.Utils;

namespace FourqlParser.Structures {
    /// <summary>
    /// Class holding values of a literal
    /// </summary>
    public class ValueHolder {
        /// <summary>
        /// The value itself
        /// </summary>
        public object Value {
            get;
            set;
        }

        /// <summary>
        /// Primitive type of the value
        /// </summary>
        public DomainType Type {
            get;
            set;
        }

        public ValueHolder(Object value, DomainType type) {
            this.Value = value;
            this.Type = type;
        }

        /// <summary>
        /// Casts the stored object; for a boxed value the type must match exactly, so an int stored
        /// here cannot be read as long without an InvalidCastException.
        /// </summary>
        public T valueAs<T>() {
            return (T)this.Value;
        }

        public override bool Equals(object obj) {
            if (obj == null || !(obj is ValueHolder)) return false;
            if (this == obj) return true;

            ValueHolder valueHolder = (ValueHolder)obj;

            // Equal values of different types are unequal, e.g. the same string as LITERAL and as
            // STRING.
            if (this.Type != valueHolder.Type) return false;

            if (!ComparatorUtils.BothNullsOrNot(this.Value, valueHolder.Value))
                return false;

            if (Value != null && !Value.Equals(valueHolder.Value))
                return false;

            return true;
        }

        public override int GetHashCode() {
            int hash = 17;
            // Combines the same two fields that Equals compares, so equal holders hash alike; a
            // null Value adds 0.
            hash = hash * 23 + (Value == null ? 0 : Value.GetHashCode());
            hash = hash * 23 + Type.GetHashCode();
            return hash;
        }

        public override string ToString() {
            return Value.ToString();
        }
    }

    public class ValueFactory {

        public static object getDefaultValue(DomainType type) {
            switch (type) {
                case DomainType.LOGIC:
                    return LogicValue.FALSE;
                case DomainType.LITERAL:
                    return "lit";
                case DomainType.STRING:
                    return "str";
                case DomainType.INTEGER:
                    return default(Int32);
                case DomainType.REAL:
                    return default(float);
                // Both date types return the current time, so repeated calls give different
                // values; types not listed give null.
                case DomainType.DATE:
                case DomainType.DATE_TIME:
                    return DateTime.Now;
                default:
                    return null;
            }
        }
    }
}
