/*
 * Declares the "math" module: its constructor registers the built-in comparison and arithmetic
 * relations, each giving the primitive domain type of every argument position, and GetLiteralValue
 * checks whether a tuple of argument values satisfies the named relation. The comparison relations
 * take two arguments. The arithmetic ones take three, and the last is the expected result. Each
 * case tests for the failing condition and returns FALSE; a tuple that passes falls through to
 * TRUE, and any name not handled gives UNKNOWN. Names ending in R read their operands as double,
 * while the unsuffixed numeric ones read them as int.
 */
using FourqlParser.Structures;
using System;
using System.Collections.Generic;

namespace FourQLInterpreter.InternalModules
{
    public class MathModule : InternalModule
    {
        public MathModule() : base()
        {
            Name = "math"; //We need it to be called just math in order for module importing to work

            #region Relations
            // Each PrimitiveDomains entry maps a zero-based argument position to its domain type,
            // and GetLiteralValue reads values by those same positions. For example, lt(2, 5)
            // holds and lt(5, 2) does not.
            Relations.Add(new Relation()
            {
                Name = "lt",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.INTEGER },
                    { 1, DomainType.INTEGER }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "ltR",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.REAL },
                    { 1, DomainType.REAL }
                }
            });

            Relations.Add(new Relation()
            {
                Name = "gt",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.INTEGER },
                    { 1, DomainType.INTEGER }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "gtR",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.REAL },
                    { 1, DomainType.REAL }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "le",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.INTEGER },
                    { 1, DomainType.INTEGER }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "leR",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.REAL },
                    { 1, DomainType.REAL }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "ge",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.INTEGER },
                    { 1, DomainType.INTEGER }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "geR",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.REAL },
                    { 1, DomainType.REAL }
                }
            });
            // eq declares LITERAL positions like eqS, but GetLiteralValue handles it with every
            // typed eq variant through one shared test, so the variants differ only in their
            // declared domains.
            Relations.Add(new Relation()
            {
                Name = "eq",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.LITERAL },
                    { 1, DomainType.LITERAL }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "eqI",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.INTEGER },
                    { 1, DomainType.INTEGER }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "eqR",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.REAL },
                    { 1, DomainType.REAL }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "eqS",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.LITERAL },
                    { 1, DomainType.LITERAL }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "eqD",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.DATE },
                    { 1, DomainType.DATE }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "eqDT",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.DATE_TIME },
                    { 1, DomainType.DATE_TIME }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "eqL",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.LOGIC },
                    { 1, DomainType.LOGIC }
                }
            });
            // sum(a, b, c) holds when a + b equals c, e.g. sum(2, 3, 5) holds and sum(2, 3, 6)
            // does not.
            Relations.Add(new Relation()
            {
                Name = "sum",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.INTEGER },
                    { 1, DomainType.INTEGER },
                    { 2, DomainType.INTEGER }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "sumR",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.REAL },
                    { 1, DomainType.REAL },
                    { 2, DomainType.REAL }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "product",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.INTEGER },
                    { 1, DomainType.INTEGER },
                    { 2, DomainType.INTEGER }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "productR",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.REAL },
                    { 1, DomainType.REAL },
                    { 2, DomainType.REAL }
                }
            });
            // quotient takes integer operands but a REAL result position, because GetLiteralValue
            // divides them as doubles: quotient(7, 2, 3.5) holds, while quotient(7, 2, 3) does
            // not.
            Relations.Add(new Relation()
            {
                Name = "quotient",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.INTEGER },
                    { 1, DomainType.INTEGER },
                    { 2, DomainType.REAL }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "quotientR",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.REAL },
                    { 1, DomainType.REAL },
                    { 2, DomainType.REAL }
                }
            });
            // min(a, b, c) holds when c is the smaller of a and b, e.g. min(4, 9, 4).
            Relations.Add(new Relation()
            {
                Name = "min",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.INTEGER },
                    { 1, DomainType.INTEGER },
                    { 2, DomainType.INTEGER }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "minR",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.REAL },
                    { 1, DomainType.REAL },
                    { 2, DomainType.REAL }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "max",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.INTEGER },
                    { 1, DomainType.INTEGER },
                    { 2, DomainType.INTEGER }
                }
            });
            Relations.Add(new Relation()
            {
                Name = "maxR",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.REAL },
                    { 1, DomainType.REAL },
                    { 2, DomainType.REAL }
                }
            });
            // round(x, d, y) holds when x rounded to d fractional digits equals y, e.g.
            // round(3.14159, 2, 3.14).
            Relations.Add(new Relation()
            {
                Name = "round",
                PrimitiveDomains = new Dictionary<int, DomainType>()
                {
                    { 0, DomainType.REAL },
                    { 1, DomainType.INTEGER },
                    { 2, DomainType.REAL }
                }
            });
            #endregion
        }

        /// <summary>
        /// Values are indexed by position and not counted, so callers must pass at least as many
        /// values as the relation's arity, in the order its PrimitiveDomains declare.
        /// </summary>
        public override LogicValue GetLiteralValue(string relationName, IList<ValueHolder> values)
        {
            switch (relationName)
            {
                case "lt":
                    // lt fails exactly when a >= b, so lt(5, 5) returns FALSE and lt(4, 5) reaches
                    // TRUE; the other comparisons invert their operator in the same way.
                    if (values[0].valueAs<int>() >= values[1].valueAs<int>())
                        return LogicValue.FALSE;
                    break;
                case "ltR":
                    if (values[0].valueAs<double>() >= values[1].valueAs<double>())
                        return LogicValue.FALSE;
                    break;
                case "gt":
                    if (values[0].valueAs<int>() <= values[1].valueAs<int>())
                        return LogicValue.FALSE;
                    break;
                case "gtR":
                    if (values[0].valueAs<double>() <= values[1].valueAs<double>())
                        return LogicValue.FALSE;
                    break;
                case "le":
                    if (values[0].valueAs<int>() > values[1].valueAs<int>())
                        return LogicValue.FALSE;
                    break;
                case "leR":
                    if (values[0].valueAs<double>() > values[1].valueAs<double>())
                        return LogicValue.FALSE;
                    break;
                case "ge":
                    if (values[0].valueAs<int>() < values[1].valueAs<int>())
                        return LogicValue.FALSE;
                    break;
                case "geR":
                    if (values[0].valueAs<double>() < values[1].valueAs<double>())
                        return LogicValue.FALSE;
                    break;
                // All equality variants share one test that calls Equals on the stored Value
                // objects rather than on a typed read, so the result depends on the stored runtime
                // values.
                case "eq":
                case "eqI":
                case "eqR":
                case "eqS":
                case "eqD":
                case "eqDT":
                case "eqL":
                    if (!values[0].Value.Equals(values[1].Value))
                        return LogicValue.FALSE;
                    break;
                case "sum":
                    // Casting the first operand to long makes the addition 64-bit, so int.MaxValue
                    // + 1 stays 2147483648 instead of wrapping to int.MinValue and wrongly
                    // matching a result of int.MinValue.
                    if ((long)values[0].valueAs<int>() + values[1].valueAs<int>() != values[2].valueAs<int>())
                        return LogicValue.FALSE;
                    break;
                case "sumR":
                    // CompareTo requires an exact match, so sumR(0.1, 0.2, 0.3) is FALSE because
                    // the sum is 0.30000000000000004; unlike ==, it also treats NaN as equal to
                    // NaN.
                    if ((values[0].valueAs<double>() + values[1].valueAs<double>()).CompareTo(values[2].valueAs<double>()) != 0)
                        return LogicValue.FALSE;
                    break;
                case "product":
                    // The long widening matters here too: 65536 * 65536 is 4294967296 as a long,
                    // so it matches no int result, whereas int multiplication would wrap to 0 and
                    // match a result of 0.
                    if ((long)values[0].valueAs<int>() * values[1].valueAs<int>() != values[2].valueAs<int>())
                        return LogicValue.FALSE;
                    break;
                case "productR":
                    if ((values[0].valueAs<double>() * values[1].valueAs<double>()).CompareTo(values[2].valueAs<double>()) != 0)
                        return LogicValue.FALSE;
                    break;
                case "quotient":
                case "quotientR":
                    // quotient and quotientR share this test, reading all three values as double.
                    // Division by zero yields infinity or NaN instead of throwing, so quotient(1,
                    // 0, c) holds only when c is positive infinity.
                    if ((values[0].valueAs<double>() / values[1].valueAs<double>()).CompareTo(values[2].valueAs<double>()) != 0)
                        return LogicValue.FALSE;
                    break;
                case "min":
                    // Starts from the second argument and replaces it only when the first is
                    // strictly smaller; when the two are equal, either one is the minimum.
                    int minI = values[1].valueAs<int>();
                    if (values[0].valueAs<int>() < values[1].valueAs<int>())
                        minI = values[0].valueAs<int>();
                    if (minI != values[2].valueAs<int>())
                        return LogicValue.FALSE;
                    break;
                case "minR":
                    double minR = values[1].valueAs<double>();
                    if (values[0].valueAs<double>() < values[1].valueAs<double>())
                        minR = values[0].valueAs<double>();
                    // A NaN in position 0 never wins the < test, so minR(NaN, 2, 2) holds. A NaN
                    // in position 1 is kept, so minR(2, NaN, c) holds only for c = NaN, through
                    // CompareTo.
                    if (minR.CompareTo(values[2].valueAs<double>()) != 0)
                        return LogicValue.FALSE;
                    break;
                case "max":
                    // Mirrors min: the second argument is kept unless the first is strictly
                    // greater, so max(7, 7, 7) holds.
                    int maxI = values[1].valueAs<int>();
                    if (values[0].valueAs<int>() > values[1].valueAs<int>())
                        maxI = values[0].valueAs<int>();
                    if (maxI != values[2].valueAs<int>())
                        return LogicValue.FALSE;
                    break;
                case "maxR":
                    double maxR = values[1].valueAs<double>();
                    if (values[0].valueAs<double>() > values[1].valueAs<double>())
                        maxR = values[0].valueAs<double>();
                    // The same NaN asymmetry as minR applies, with > instead of <.
                    if (maxR.CompareTo(values[2].valueAs<double>()) != 0)
                        return LogicValue.FALSE;
                    break;
                case "round":
                    // Math.Round(double, int) rounds halves to even, so round(2.5, 0, 2.0) holds
                    // and round(2.5, 0, 3.0) does not. A digit count outside 0 to 15 makes
                    // Math.Round throw ArgumentOutOfRangeException.
                    if (!Math.Round(values[0].valueAs<double>(), values[1].valueAs<int>()).Equals(values[2].valueAs<double>()))
                        return LogicValue.FALSE;
                    break;
                default:
                    // A relation name this module does not handle yields UNKNOWN, not FALSE.
                    return LogicValue.UNKNOWN;
            }

            // Reached only when the matched case found no failing condition.
            return LogicValue.TRUE;
        }
    }
}
