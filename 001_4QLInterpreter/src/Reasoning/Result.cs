/*
 * Carries the outcome of evaluating an expression against a module. The column headers give names
 * and domain types, and each row's values line up with the headers by position, together with a
 * LogicValue and an explanation. The map methods pair headers with row values position by
 * position, and ToString prints the whole table.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FourqlParser.Structures;
using FourQLInterpreter.Reasoning.Explanation;
using FourqlParser.Structures.Print;

namespace FourQLInterpreter.Reasoning
{
    /*
       Result of module's expression
    */
    public class Result
    {
        public Module Module { get; set; }
        public Expression Expression { get; set; }
        public List<ColumnDescription> ColumnHeaders { get; set; }
        public IEnumerable<Row> Rows { get; set; }

        public Result()
        {
            ColumnHeaders = new List<ColumnDescription>();
            Rows = new List<Row>();
        }

        /// <summary>
        /// Stops at the shorter of headers and values, so extra entries on either side are dropped,
        /// then adds the row's logic value under "logic_value". Dictionary.Add throws on a repeated
        /// column name or on a column called logic_value.
        /// </summary>
        public IDictionary<string, object> ToFieldMap(Row row)
        {
            var result = new Dictionary<string, object>();
            using (var c = ColumnHeaders.GetEnumerator())
            using (var v = row.Values.GetEnumerator())
                while (c.MoveNext() && v.MoveNext())
                {
                    result.Add(c.Current.Name, v.Current.Value);
                }
            result.Add("logic_value", row.Value);
            return result;
        }

        /// <summary>
        /// Each value is wrapped in a new ValueHolder typed by its column header, and no logic
        /// value entry is added.
        /// </summary>
        public IDictionary<string, ValueHolder> ToValueHolderMap(Row row)
        {
            var result = new Dictionary<string, ValueHolder>();
            using (var c = ColumnHeaders.GetEnumerator())
            using (var v = row.Values.GetEnumerator())
                while (c.MoveNext() && v.MoveNext())
                {
                    result.Add(c.Current.Name, new ValueHolder( v.Current.Value, c.Current.Type));
                }
            return result;
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder("Expression: " + new ExprPrinter("", true, "OR", "AND", "NOT").ConvertExpr(this.Expression, true).ToString());
            str.Append("\nHeaders:");
            foreach (var h in ColumnHeaders)
            {
                str.Append(string.Format(" {0}:{1}", h.Name, DomainTypeUtils.getName(h.Type)));
            }
            
            // Count() enumerates Rows, so a lazily produced sequence is walked once for the count
            // and again for printing.
            str.Append(string.Format("\nRows ({0}):", Rows.Count()));
            foreach(var r in Rows)
            {
                str.Append("\n\tValues=[");
                foreach (var v in r.Values)
                {
                    str.Append(string.Format(" '{0}'", v));
                }
                str.Append(string.Format(" ] Logical Value={0}", r.Value));


                // Row sets a default Explanation, but the property can be reassigned to null, so
                // the explanation line is printed only when one is present.
                if (r.RowExplanation != null)
                {
                    str.Append($"\n\t\tExplanation={r.RowExplanation}");
                }

            }
            return str.ToString();
        }
    }

    public class ColumnDescription
    {
        public string Name { get; set; }
        public DomainType Type { get; set; }

        public override string ToString()
        {
            return Name + ":" + DomainTypeUtils.getName(Type);
        }
    }

    public class Row
    {
        public List<ValueHolder> Values { get; set; }
        public LogicValue Value { get; set; }
        public Explanation.Explanation RowExplanation { get; set; }

        public Row()
        {
            this.Values = new List<ValueHolder>();
            RowExplanation = new Explanation.Explanation();
        }

        public override string ToString()
        {
            var str = new StringBuilder("Values=[");

            foreach (var v in Values) {
                str.Append(string.Format(" '{0}'", v));
            }
            str.Append(string.Format(" ] Logical Value={0}", Value));
            return str.ToString();
        }
    }
}
