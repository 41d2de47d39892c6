/*
 * Collects evaluation events grouped by iteration number, together with the evaluated module and
 * its resulting model. Iterations is a SortedDictionary, so ToString lists iterations in ascending
 * order whatever order they were added in, then prints every relation table of the final model.
 */
using FourqlParser.Structures;
using FourQLInterpreter.Reasoning;
using System.Collections.Generic;
using System.Text;

namespace FourQLInterpreter.WSM
{
    public class EvaluationHistory
    {
        public Module EvaluatedModule { get; set; }
        public ModuleDataWrapper Model { get; set; }
        public SortedDictionary<int, IList<EvaluationEvent>> Iterations { get; set; }

        public EvaluationHistory()
        {
            Iterations = new SortedDictionary<int, IList<EvaluationEvent>>();
        }

        public void AddIteration(int i)
        {
            if (!Iterations.ContainsKey(i))
            {
                Iterations[i] = new List<EvaluationEvent>();
            }
        }
        /// <summary>
        /// Creates the iteration's list on first use, so events can be recorded without calling
        /// AddIteration first.
        /// </summary>
        public void AddEvent(int iteration, EvaluationEvent evaluationEvent)
        {
            AddIteration(iteration);
            Iterations[iteration].Add(evaluationEvent);
        }

        /// <summary>
        /// EvaluatedModule and Model must be set before calling, since both are dereferenced.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder("WSM Evaluation history of module " + EvaluatedModule.Name);
            sb.AppendLine();
            foreach (var iteration in Iterations)
            {
                sb.AppendLine("Iteration " + iteration.Key);
                foreach (EvaluationEvent evaluationEvent in iteration.Value)
                {
                    sb.AppendLine(evaluationEvent.ToString());
                }
            }
            sb.AppendLine("FINAL MODEL of " + EvaluatedModule.Name);
            foreach(RelationData relationData in Model.RelationDataDict.Values)
            {
                sb.AppendLine(relationData.ToString());
            }

            return sb.ToString();
        }
    }
}
