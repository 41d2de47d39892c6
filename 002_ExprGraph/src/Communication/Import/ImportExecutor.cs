/*
 * Re-imports a 4QL file into the interpreter. The file is parsed into the shared modules
 * dictionary, every module that is not internal/external is written into one combined temporary
 * file, and the interpreter is cleared and reloaded from that file. Calling execute repeatedly
 * rewrites the same temporary file each time.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FourqlParser.Structures;

namespace FourqlModeler.Communication.Import
{
    class ImportExecutor
    {
        /// <summary>
        /// The name is relative, so the file lands in the process's current working directory.
        /// </summary>
        private readonly string TempFileName = "temp.4ql";

        public void execute(string fileName, IDictionary<string, Module> modules)
        {
            //reads file and adds them to the modules
            var moduleReader = new ModuleReader();
            // Parsing adds the file's modules to the caller's dictionary, so they become part of
            // the combined file below.
            moduleReader.parseAndPush(fileName, modules);
            moduleReader.createCombinedModuleFile(TempFileName, modules.Where(entry => !entry.Value.IsInternalExternal)
                                                                       .ToDictionary(entry => entry.Key, entry => entry.Value));
            // The interpreter is cleared before loading so it ends up holding only the combined
            // set. A clear failure is logged by ClearModules and does not stop the load.
            ApplicationClient.Instance.ClearModules();
            // GetFullPath resolves the relative name against the current directory, where the
            // combined file was just written.
            ApplicationClient.Instance.LoadModules(Path.GetFullPath(TempFileName));

        }
    }
}
