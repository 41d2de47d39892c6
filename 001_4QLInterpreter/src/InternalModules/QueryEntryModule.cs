/*
 * Declares an internal module named "_queryEntryPoint" that adds no relations; asking it for a
 * literal value always throws NotSupportedException.
 */
using System;
using System.Collections.Generic;


namespace FourQLInterpreter.InternalModules
{
    public class QueryEntryModule : InternalModule
    {
        public QueryEntryModule():base()
        {
            Name = "_queryEntryPoint";
        }

        public override FourqlParser.Structures.LogicValue GetLiteralValue(string relationName, IList<FourqlParser.Structures.ValueHolder> values)
        {
            throw new NotSupportedException();
        }
    }
}
