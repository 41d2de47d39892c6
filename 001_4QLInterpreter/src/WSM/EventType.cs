using FourqlParser.Structures;
using FourQLInterpreter.Reasoning;

namespace FourQLInterpreter.WSM
{
	public enum EventType
	{
		/// <summary>
		/// Used both for rule evaluation toward TRUE and for inserted facts.
		/// </summary>
		Generate,
		/// <summary>
		/// Used when rules are evaluated for INCONSISTENT values.
		/// </summary>
		FindCorrection,
		Retract
	}
}
