/*
 * Chooses the wrapper for a module: a module with IsInternalExternal set is cast to InternalModule
 * and gets an InternalModuleWrapper, and any other module gets a plain ModuleDataWrapper.
 */
using FourqlParser.Structures;
using FourQLInterpreter.InternalModules;

namespace FourQLInterpreter.Reasoning
{
    public static class ModuleDataWrapperFactory
    {
        public static ModuleDataWrapper CreateWrapper(Module module)
        {
            if (module.IsInternalExternal)
            {
                return new InternalModuleWrapper((InternalModule)module);
            }

            return new ModuleDataWrapper(module);
        }
    }

}
