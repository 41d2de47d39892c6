/*
 * One result row holds positional values matching the result's fields, its logic value and an
 * optional explanation. IsDummyRow and Explanation are excluded from XML serialization, so only
 * the values and the logic value are written.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using FourQLInterpreter.Reasoning.Explanation;
using FourqlParser.Structures;

namespace FourqlModeler.Calculcations
{
    public class Row
    {
        public Row()
        {
            Values = new List<object>();
        }

        [XmlIgnore]
        public bool IsDummyRow { get; set; }
        public List<object> Values { get; set; }
        public LogicValue Value { get; set; }

        [XmlIgnore]
        public Explanation Explanation { get; set; }


        public override string ToString()
        {
            StringBuilder builder = new StringBuilder("Values=[");
            foreach (object val in Values)
            {
                builder.Append(string.Format(" '{0}'", val));
            }
            builder.Append(string.Format(" ] Logical Value={0}", Value));
            return builder.ToString();
        }
    }
}
