/*
 * Reports what adding a fact did to a model. The evaluators treat every result other than
 * NO_CHANGE as a change.
 */
using CSScriptLibrary;
using FourqlParser.Structures;
using Antlr4.Runtime;
using FourqlParser.StaticAnalysis;
using NLog;

using FourQLInterpreter.InternalModules;

namespace FourQLInterpreter.Reasoning
{
	public enum FactResult
	{
		FACT_ADDED,
		FACT_CHANGED,
		NO_CHANGE
	}
}
