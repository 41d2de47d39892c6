/*
 * Base for modules answered directly in code: the constructor flags them IsInternalExternal, and
 * subclasses compute a relation literal's logic value from its argument values.
 */
using FourqlParser.Structures;
using System.Collections.Generic;

namespace FourQLInterpreter.InternalModules
{
    public abstract class InternalModule : Module
    {
        protected InternalModule()
        {
            IsInternalExternal = true;
        }
        public abstract LogicValue GetLiteralValue(string relationName, IList<ValueHolder> values);
    }
}
