/*
 * Holds a program's modules and finds them by name.
 */
using System;
using System.Collections.Generic;

namespace FourqlParser.Structures
{
    public class Program : OutputSource
    {
        public ICollection<Module> Modules { get; set; }

        public Program() { Modules = new List<Module>(); }

        public ICollection<Module> FindModules(String moduleName)
        {
            // Gathers every module whose name equals moduleName exactly, in order, into a new
            // list; no match gives an empty list.
            List<Module> modules = new List<Module>();
            foreach (Module module in Modules)
            {
                if (module.Name.Equals(moduleName))
                {
                    modules.Add(module);
                }
            }
            return modules;
        }
    }

}
