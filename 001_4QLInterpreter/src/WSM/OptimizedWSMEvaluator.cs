/*
 * Speeds up model construction by re-evaluating only rules whose bodies depend on a relation that
 * just changed. During Prepare it builds a map from each relation name to the rules whose bodies
 * mention it, using RelationNameFinder to collect those names. GenerateFrom then starts with every
 * rule. After each rule that changes the model, it queues the rules that read that rule's head
 * relation, and it stops when a pass queues nothing. The same routine serves TRUE generation,
 * which follows fact insertion, and INCONSISTENT correction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FourqlParser.Structures;
using FourQLInterpreter.Reasoning;
using Antlr4.Runtime;
using FourQLInterpreter.WSM;

namespace FourQLInterpreter.WSM
{
	public class OptimizedWSMEvaluator : WsmEvaluator
	{
		private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Maps each relation name to the rules whose bodies mention it.
		/// GatherRelationRuleDependencies fills it, so it stays empty until Prepare runs.
		/// </summary>
		private IDictionary<String, ISet<Rule>> _ruleRelDependencyMap = new Dictionary<String, ISet<Rule>> ();

		private IDictionary<String, ISet<Rule>> _ruleDomDependencyMap = new Dictionary<String, ISet<Rule>> ();

		public OptimizedWSMEvaluator (Module module, Evaluator evaluator, Boolean saveHistory = false) : base (module, evaluator, saveHistory)
		{

		}

		/// <summary>
		/// Generates rules which provide <paramref name="value"/>. 
		/// It follows the dependency graph, inserting new rules to process at each level, 
		/// until no new fact changes the model.
		/// </summary>
		/// <param name="value"> The LogicValue that occurrences should generate. </param>
		private void GenerateFrom (LogicValue value)
		{
			ISet<Rule> rulesToProcess = new HashSet<Rule> (CurrentModule.Rules);
			while (rulesToProcess.Count > 0) {
				// The queue is copied so that rules queued during this pass wait for the next one.
				// Because the queue is a set, a rule queued several times still runs once.
				var actualRuleList = new HashSet<Rule> (rulesToProcess);
				rulesToProcess.Clear ();
				foreach (var rule in actualRuleList) {
					Log.Debug ("Generating " + value + " facts from rule: " + rule.ToString ());
					var result = GenerateFacts (rule, value);
					if (HasModelChanged (result)) {
						// Example: if a rule with head q adds or changes a fact, every rule whose
						// body mentions q is queued. The head relation must be one of the module's
						// relations, since only those are keys of the map.
						rulesToProcess.UnionWith (_ruleRelDependencyMap [rule.Head.RelationName]);
					}
				}
			}
		}

		protected override void GenerateFromTruth ()
		{
			// Add facts in model
			InsertFacts ();
			GenerateFrom (LogicValue.TRUE);			
		}

		protected override void FindCorrection ()
		{
			GenerateFrom (LogicValue.INCONSISTENT);
		}

		protected override void Prepare ()
		{
			base.Prepare ();

			// Gather relation-rule dependencies
			GatherRelationRuleDependencies ();
		}

		# region Dependency Graph

		private void GatherRelationRuleDependencies ()
		{
			// Initialize map
			foreach (var rel in CurrentModule.Relations) {
				// Every module relation gets a set, even one that no rule reads, so a lookup by
				// head name finds a key.
				_ruleRelDependencyMap [rel.Name] = new HashSet<Rule> ();
			}
			// Populate map
			foreach (var rule in CurrentModule.Rules) {
				// Each rule gets a new finder, because a finder accumulates names across visits
				// and keeps returning that same set.
				var ruleRelDependencies = rule.Body.Accept (new RelationNameFinder ());
				foreach (var relName in ruleRelDependencies) {
					// Every relation named in a rule body must be a module relation, or this
					// indexer throws.
					_ruleRelDependencyMap [relName].Add (rule);
				}
			}
		}

		#endregion // Dependency Graph
	}

	class RelationNameFinder : Expression.Visitor<ICollection<String>>
	{
		/// <summary>
		/// All visits of one finder share this set, so each visit method returns everything
		/// collected so far.
		/// </summary>
		ICollection<String> result = new HashSet<String> ();

		public ICollection<String> visitLiteral (Literal literal)
		{
			result.Add (literal.RelationName);
			return result;
		}

		public ICollection<String> visitNeg (NegExpression negExpr)
		{
			return negExpr.Next.Accept (this);
		}

		public ICollection<String> visitModule (ModuleExpression moduleExpr)
		{
			// A module reference contributes no relation names.
			return result;
		}

		public ICollection<String> visitAnd (AndExpression andExpr)
		{			
			foreach (var expr in andExpr.Nexts) {
				expr.Accept (this);
			}
			return result;
		}

		public ICollection<String> visitOr (OrExpression orExpr)
		{
			foreach (var expr in orExpr.Nexts) {
				expr.Accept (this);
			}
			return result;
		}

		public ICollection<String> visitExists (ExistsExpression exExpr)
		{
			return exExpr.Next.Accept (this);
		}

		public ICollection<String> visitAll (AllExpression allExpr)
		{
			return allExpr.Next.Accept (this);
		}
	}
}
