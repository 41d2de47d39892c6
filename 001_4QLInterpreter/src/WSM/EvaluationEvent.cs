/*
 * Records one step of an evaluation: its event type, the rule involved, and each fact touched
 * paired with the FactResult it produced. ToString prints the type and rule, then one line per
 * fact with its result appended directly after it.
 */
using FourqlParser.Structures;
using FourQLInterpreter.Reasoning;
using System;
using System.Collections.Generic;
using System.Text;

namespace FourQLInterpreter.WSM
{
    public class EvaluationEvent
    {
        public EventType Type { get; set; }
        public Rule Rule { get; set; }
        public ICollection<Tuple<Fact, FactResult>> Facts { get; set; }

        public EvaluationEvent()
        {
            Facts = new List<Tuple<Fact, FactResult>>();
        }

        /// <summary>
        /// Facts keep insertion order, since the constructor creates a List.
        /// </summary>
        public void AddFact(Fact fact, FactResult factAdded)
        {
            Facts.Add(new Tuple<Fact, FactResult>(fact, factAdded));
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Type : ").Append(Type.ToString());
            sb.AppendLine();
            sb.Append("Rule : ").Append(Rule);
            sb.AppendLine();
            foreach(var factWithResult in Facts)
            {
                sb.Append(factWithResult.Item1).Append(factWithResult.Item2);
                sb.AppendLine();
            }
            return sb.ToString();
        }
    }
}
