/*
 * Parses a 4QL program file, checks it, and merges its modules into a caller-owned dictionary
 * keyed by module name. It also writes every module in such a dictionary back out as one text
 * file. In parseAndPush, parse errors and check errors each surface as a single Exception carrying
 * the collected messages. The dictionary is written only after both stages pass, so a failing file
 * leaves it unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using FourqlModeler.ViewModels;
using FourqlModeler.Utility;
using FourqlParser.Structures;
using FourQLInterpreter.Exceptions;
using FourqlParser.Parsers;
using FourqlParser.Structures.Print;

namespace FourqlModeler.Communication.Import
{
    class ModuleReader
    {
        public Program parseAndPush(string fileName, 
            IDictionary<String, Module> modules)
        {
            ParserDispatcher.Errors errors = new ParserDispatcher.Errors ();
            ModuleParser.ProgramRuleContext raw = ParserDispatcher.parseProgram (ParserDispatcher.AsFile (fileName), errors);
            // Any parse error stops here, before conversion to a Program, so nothing is sent to
            // the console or committed.
            if (errors.ErrorCount > 0)
            {
                throw new Exception(errors.ToString());
            }

            Program p = ParserDispatcher.toProgram(raw);
            MainWindowViewModel.Instance.ConsoleViewModel.SendDebugCommand (new FourqlParser.Structures.Print.ProgramPrinter (true).append (p, "").Done ());

            // raises exception on check error.
            try
            {
                ParserDispatcher.checkProgram (p);
            }
            catch (Exception e)
            {
                throw new Exception(e.GetMessagesWithInners());
            }

            // commit.
            foreach (Module m in p.Modules)
            {
                // The indexer replaces an existing module with the same name instead of throwing
                // on a duplicate.
                modules[m.Name] = m;
            }

            return p;
        }

        public void createCombinedModuleFile(string fileName, IDictionary<String, Module> modules)
        {
            if (File.Exists(fileName))
            {
                File.Delete(fileName);
            }
            
            FileStream stream = File.Create(fileName);
            StreamWriter writer = new StreamWriter(stream);
            StringBuilder sb = new StringBuilder();
            foreach (Module m in modules.Values)
            {
                // Each module is printed with the same printer settings as the debug output above,
                // followed by a line break.
                sb.AppendLine(new ProgramPrinter(true).append(m, "").Done());
            }
            writer.Write(sb.ToString());
            writer.Flush();
            writer.Close();
        }
    }
}
