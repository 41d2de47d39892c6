using System.Collections.Generic;
using FourqlParser.Structures;

namespace FourqlModeler.Communication.Import
{
    /// <summary>
    /// The modules loaded into the interpreter, by name (queries are checked against them).
    /// </summary>
    public class ModuleRepository
    {
        private static ModuleRepository _Instance = new ModuleRepository();

        public static ModuleRepository Instance
        {
            get { return _Instance; }
        }

        private ModuleRepository()
        {
            Modules = new Dictionary<string, Module>();
        }

        public IDictionary<string, Module> Modules { get; set; }
    }
}
