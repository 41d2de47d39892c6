/*
 * Builds a module's model in rounds. Each round first derives TRUE facts from the module's facts
 * and rules until a full pass over the rules changes nothing, then derives INCONSISTENT facts the
 * same way. Every rule-derived fact that reports FACT_CHANGED raises an inconsistency counter. If
 * a round raised the counter, relations are cleared back to their INCONSISTENT tuples and another
 * round starts; otherwise construction stops. ConstructWsm calls Prepare first, which binds the
 * working model from the evaluator's module data and empties its relations. With history saving
 * on, each insertion, rule evaluation and clearing is logged under the current round number.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FourqlParser.Structures;
using FourQLInterpreter.Reasoning;

namespace FourQLInterpreter.WSM
{
	public class WsmEvaluator
	{
		private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Round number, set to 0 by Prepare and incremented at the start of each round. It serves
		/// as the history key.
		/// </summary>
		private int _iteration;

		/// <summary>
		/// Counts FACT_CHANGED results from rule evaluation only, not from fact insertion. It is
		/// never reset, so ConstructWsm compares its value before and after a round.
		/// </summary>
		private int _inconsistencies;

		private ModuleDataWrapper _model;

		public Module CurrentModule { get; set; }

		public Evaluator Evaluator { get; set; }

		public Boolean SaveHistory { get; set; }

		public EvaluationHistory History { get; private set; }

		public WsmEvaluator (Module module, Evaluator evaluator, Boolean saveHistory = false)
		{
			CurrentModule = module;
			Evaluator = evaluator;
			SaveHistory = saveHistory;
			History = new EvaluationHistory () {
				EvaluatedModule = CurrentModule
			};
		}

		protected virtual void GenerateFromTruth ()
		{
			InsertFacts ();

			bool modelUnchanged = false;
			while (!modelUnchanged) {
				modelUnchanged = true;
				foreach (Rule rule in CurrentModule.Rules) {
					EvaluationEvent result = GenerateFacts (rule, LogicValue.TRUE);
					Log.Debug ("Generating " + LogicValue.TRUE + " facts from rule: " + rule.ToString () + "\nGenerated " + result.ToString ());
					// Once any rule in the sweep changes the model, the flag stays false, which
					// forces another full sweep over all rules.
					modelUnchanged = HasModelChanged (result) ? false : modelUnchanged;
				}
			}
		}

		protected void InsertFacts ()
		{
			// Add facts in model
			foreach (var fact in CurrentModule.Facts) {
				// Insert facts and save the changes
				FactResult result = _model.AddFact (fact, true);

				// Remember event
				if (SaveHistory) {
					// An inserted fact is recorded as a rule whose head is that fact, so history
					// shows it like a derived fact.
					EvaluationEvent eventGen = new EvaluationEvent () {
						Type = EventType.Generate,
						Rule = new Rule { Head = fact }
					};
					eventGen.AddFact (fact, result);
					History.AddEvent (_iteration, eventGen);
				}
			}
		}

		private EvaluationEvent BuildRetractEvent (Int32 iteration)
		{
			var retract = new EvaluationEvent{ Type = EventType.Retract };

			//Build retract event
			IEnumerable<Fact> facts = from rel in _model.RelationDataDict.Values
			                                    from lit in rel.Data
			                                    select new Fact { IsNegative = false, Values = lit.Key, RelationName = rel.RelationName };
			// This runs after clearing, so it lists the tuples that remain, each in both signs and
			// marked NO_CHANGE.
			foreach (var f in facts) {
				retract.AddFact (f, FactResult.NO_CHANGE);
				retract.AddFact (new Fact { IsNegative = true, RelationName = f.RelationName, Values = f.Values }, FactResult.NO_CHANGE);
			}

			return retract;
		}

		protected void ClearRelations (LogicValue logicValue)
		{
			// Clear the model of all the facts, while keeping the ones of the given value.
			var relationNames = from rel in CurrentModule.Relations
			                                select rel.Name;
			ClearRelations (relationNames, new List<LogicValue> () { logicValue });
			
			// Save retract event into history
			if (SaveHistory) {
				var eventRetract = BuildRetractEvent (_iteration);
				History.AddEvent (_iteration, eventRetract);
			}
		}

		/// <summary>
		/// Returns true if any fact result differs from NO_CHANGE. An event with no facts counts as
		/// unchanged.
		/// </summary>
		protected Boolean HasModelChanged (EvaluationEvent result)
		{
			// Check whether result contains any change 
			return !result.Facts.All (f => f.Item2.Equals (FactResult.NO_CHANGE));
		}

		protected EvaluationEvent GenerateFacts (Rule rule, LogicValue value)
		{
			// Only head variables are passed to the evaluator, so result rows bind exactly those
			// names. CreateFact copies head constants as they are.
			var varNames = from val in rule.Head.Values
			               where val.Type.Equals (DomainType.VARIABLE)
			               select val.Value.ToString ();
			var modRefExprsMap = FourqlParser.StaticAnalysis.ExprVariableGatherer.findVariablesOfLiteral (CurrentModule, rule.Head);

			// Evaluate the current rule
			Result result = Evaluator.Evaluate (rule.Body, CurrentModule, varNames.ToList (), value, modRefExprsMap);

			// Inspect the result
			var eventFacts = new EvaluationEvent{ 
				Rule = rule, 
				Type = value.Equals(LogicValue.TRUE) ? EventType.Generate : EventType.FindCorrection
			};
			foreach (var row in result.Rows) {
				// Rows whose value differs from the one sought are skipped. A TRUE pass keeps only
				// TRUE rows, and an INCONSISTENT pass keeps only INCONSISTENT rows.
				if (row.Value.Equals(value)) {
					// Create fact from rule selecting the appropriate values
					IDictionary<string,ValueHolder> variableValues = result.ToValueHolderMap (row);
					Fact fact = CreateFact (rule, variableValues);

					// Add fact to model
					var factResult = _model.AddFact (fact, true);
					if (factResult.Equals (FactResult.FACT_CHANGED)) {
						_inconsistencies++;
					}
					
					// Add event to consolidated event
					eventFacts.AddFact (fact, factResult);

					//  If value is equal to Negation => must add negated fact too
					if (value.Equals (LogicValue.INCONSISTENT)) {
						// Add negated fact to model
						var notFact = new Fact{ IsNegative = !fact.IsNegative, Values = fact.Values, RelationName = fact.RelationName };
						// For INCONSISTENT, both the fact and its opposite-sign copy are added.
						// Example: with head p(X, a) and a row binding X=1, both p(1, a) and its
						// negation go into the model, and each one counts if it reports
						// FACT_CHANGED.
						FactResult notFactResult = _model.AddFact (notFact, true);
						if (notFactResult.Equals (FactResult.FACT_CHANGED)) {
							_inconsistencies++;
						}

						// Add to the consolidated event
						eventFacts.AddFact (notFact, notFactResult);
					}
				}
			}

			// Add consolidated event to chain of events
			if (SaveHistory) {
				History.AddEvent (_iteration, eventFacts);
			}

			return eventFacts;
		}

		/// <summary>
		/// Example: head p(X, 5) with X bound to 3 gives p(3, 5), carrying the head's sign and
		/// relation name.
		/// </summary>
		private Fact CreateFact (Rule rule, IDictionary<String, ValueHolder> variableValues)
		{
			// Substitute variables in head with corresponding value in row
			return new Fact {
				IsNegative = rule.Head.IsNegative,
				ParserContext = null,
				RelationName = rule.Head.RelationName,
				Values = (from val in rule.Head.Values
				         select val.Type.Equals (DomainType.VARIABLE) ? variableValues [val.Value.ToString ()] : val).ToList ()
			};
		}

		/// <summary>
		/// Runs the same fixpoint sweep as GenerateFromTruth, but for INCONSISTENT values and
		/// without reinserting the module's facts.
		/// </summary>
		protected virtual void FindCorrection ()
		{
			bool modelUnchanged = false;
			while (!modelUnchanged) {
				modelUnchanged = true;
				foreach (Rule rule in CurrentModule.Rules) {
					Log.Debug ("Generating " + LogicValue.INCONSISTENT + " facts from rule: " + rule.ToString ());
					EvaluationEvent result = GenerateFacts (rule, LogicValue.INCONSISTENT);
					Log.Debug ("Generated " + result.ToString());
					modelUnchanged = HasModelChanged (result) ? false : modelUnchanged;
				}
			}
		}

		public void ConstructWsm ()
		{
			Prepare ();
			// Iterate until there is no changes in _inconsistencies
			while (true) {
				int previousInconsistencies = _inconsistencies;
				_iteration++;

				GenerateFromTruth ();
				FindCorrection ();

				// The counter only grows, so equal values mean no fact changed in this round and
				// the model is final.
				if (_inconsistencies == previousInconsistencies) {
					break;
				}
				else {
					// Before the next round, tuples are cleared except those valued INCONSISTENT.
					// Truth is then rederived while the inconsistencies already found remain.
					ClearRelations (LogicValue.INCONSISTENT);
				}
			}
			if (SaveHistory) {
				// The final model is exposed through history only when saving is on.
				History.Model = _model;
			}
		}

		protected virtual void Prepare ()
		{
			// Initialize the model
			_model = Evaluator.ModulesData [CurrentModule.Name];

			// Fill domains from imported modules in the model
			_model.FillImportedDomains (Evaluator.ModulesData);

			// Prepare all relations by cleaning their content
			ClearAllRelations ();

			// Initialize iteration
			_iteration = 0;	
		}

		# region ModelManipulation Methods

		private void ClearAllRelations ()
		{
			var relationNames = from rel in CurrentModule.Relations
			                                select rel.Name;
			// Called with no values to keep, unlike the clearing between rounds, which keeps
			// INCONSISTENT tuples.
			ClearRelations (relationNames);
		}

		private void ClearRelations (IEnumerable<string> relationNames, ICollection<LogicValue> valuesToLeave = null)
		{
			foreach (var rel in relationNames) {
				_model.ClearRelation (rel, valuesToLeave);
			}
		}

		# endregion
	}
}
