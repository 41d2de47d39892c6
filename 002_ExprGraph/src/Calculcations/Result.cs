/*
 * Holds a query result as a list of column fields and an observable list of rows whose values line
 * up with the fields by position. A row can be turned into a name-to-value map, a placeholder row
 * can mark an empty variable domain, and ToString dumps the fields and all rows as text.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;
using Antlr4.Runtime;
using FourQLInterpreter.Reasoning.Explanation;
using FourqlParser.Structures;
using GraphX.Controls;

namespace FourqlModeler.Calculcations
{
    public class Result
    {
        public Result()
        {
            Fields = new List<Field>();
            Rows = new ObservableCollection<Row>();
        }

        public List<Field> Fields { get; set; }
        public ObservableCollection<Row> Rows { get; set; }

        /// <summary>
        /// Pairs fields with values by position and stops at the shorter list, so extra values or
        /// extra fields are ignored. Two fields with the same name make Dictionary.Add throw.
        /// </summary>
        public IDictionary<string,object> ToFieldMap(Row row)
        {
            Dictionary<string, object> map = new Dictionary<string, object>();
            using (List<Field>.Enumerator fieldsEnumerator = Fields.GetEnumerator())
            using (List<object>.Enumerator valuesEnumerator = row.Values.GetEnumerator())
            {
                while (fieldsEnumerator.MoveNext() && valuesEnumerator.MoveNext())
                {
                    map.Add(fieldsEnumerator.Current.Name,valuesEnumerator.Current);
                }
            }
            return map;
        }

        /// <summary>
        /// Adds and returns a dummy row with value UNKNOWN. It holds one placeholder message per
        /// field, so it still lines up with the columns.
        /// </summary>
        public Row AddDummyRow()
        {
            Row row = new Row
            {
                IsDummyRow = true,
                Value = LogicValue.UNKNOWN
            };
            foreach (Field field in Fields)
            {
                row.Values.Add("EMPTY DOMAIN FOR AT LEAST ONE VARIABLE");
            }
            Rows.Add(row);
            return row;
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder("Fields:");
            foreach (Field field in Fields)
            {
                builder.Append(string.Format(" {0}:{1}", field.Name, field.Type.getName()));
            }
            builder.Append(string.Format("\nRows ({0}):", Rows.Count));
            foreach (Row row in Rows)
            {
                builder.Append("\n\tValues=[");
                foreach (object val in row.Values)
                {
                    builder.Append(string.Format(" '{0}'", val));
                }
                builder.Append(string.Format(" ] Logical Value={0}", row.Value));
            }
            return builder.ToString();
        }
    }
}
