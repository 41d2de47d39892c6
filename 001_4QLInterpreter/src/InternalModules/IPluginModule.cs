/*
 * Contract for a plugin module: it names itself, declares its relations and returns the truth
 * value of a literal for given argument values.
 */
using System;
using System.Collections.Generic;

namespace FourQLInterpreter.InternalModules
{
	public interface IPluginModule
	{
		String GetModuleName ();

		ICollection<FourqlParser.Structures.Relation> GetDefinedRelations ();

		FourqlParser.Structures.LogicValue GetLiteralValue (String relationName, IList<FourqlParser.Structures.ValueHolder> values);
	}
}
