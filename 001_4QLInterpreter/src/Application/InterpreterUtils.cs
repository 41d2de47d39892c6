/*
 * Static helpers that turn text into checked program structures and build the objects the
 * Interpreter needs. Program files are parsed into modules keyed by name, optionally merged with
 * modules already in memory. When the parser reports errors, they are rejected with a
 * ParsingException. Internal modules are the built-in math and query entry modules plus one module
 * per file in the Plugins folder. Queries are parsed as expressions and checked against all
 * modules in the context of the _queryEntryPoint module.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FourQLInterpreter.Exceptions;
using FourQLInterpreter.InternalModules;
using FourQLInterpreter.Reasoning;
using FourqlParser.Parsers;
using FourqlParser.Structures;

namespace FourQLInterpreter.Application
{
    public class InterpreterUtils
    {
        public static string GetFileContents(string path)
        {
            // Every double quote is removed, not only surrounding ones, before the path is read.
            path = path.Replace("\"", "");
            return ParserDispatcher.AsFile(path);
        }

        public static IDictionary<string, Module> LoadModules(string fileName)
        {
            ParserDispatcher.Errors errors = new ParserDispatcher.Errors();
            var programParserContext = ParserDispatcher.parseProgram(GetFileContents(fileName), errors, null);
            // The parse tree is converted before the collected errors are examined, so parser
            // errors surface as a ParsingException only after toProgram returns.
            var program = ParserDispatcher.toProgram(programParserContext);

            if (errors.ParserErrors.Count != 0)
            {
                throw new ParsingException(errors.ParserErrors);
            }

            ParserDispatcher.checkProgram(program);
            return program.Modules.ToDictionary(module => module.Name);
        }


        public static IDictionary<string, Module> LoadModules(string fileName, ICollection<Module> extraModules)
        {
            ParserDispatcher.Errors errors = new ParserDispatcher.Errors();
            var programParserContext = ParserDispatcher.parseProgram(GetFileContents(fileName), errors, null);
            var program = ParserDispatcher.toProgram(programParserContext);


            // Modules already in memory are added before checking, so checkProgram sees them
            // alongside the new ones. If a name still repeats, ToDictionary throws
            // ArgumentException.
            foreach (var module in extraModules) {
                program.Modules.Add(module);
            }


            if (errors.ParserErrors.Count != 0)
            {
                throw new ParsingException(errors.ParserErrors);
            }

            ParserDispatcher.checkProgram(program);
            return program.Modules.ToDictionary(module => module.Name);
        }

        /// <summary>
        /// Internal modules are module whose results are computed
        /// in the interpreter rather than by mapping them to another 
        /// external tool.
        /// </summary>
        /// <returns>All internal modules.</returns>
        public static ICollection<Module> LoadInternalModules() {
            List<Module> internalModules = new List<Module>();

            internalModules.Add(new MathModule());
            internalModules.Add(new QueryEntryModule());

            string[] plugins = GetPluginFiles();
            // Every file in the folder is loaded as a plugin regardless of extension. Because
            // plugin Initialize rethrows its errors, one failing file stops the whole list from
            // loading.
            foreach (string plugin in plugins) {
                internalModules.Add(LoadPlugin(plugin));
            }
            return internalModules;
        }

        private static Module LoadPlugin(string path) {
            var wrapper = new PluginModuleWrapper(path);
            wrapper.Initialize();
            return wrapper;
        }

        private static string[] GetPluginFiles() {
            string pluginDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");
            try {
                return Directory.GetFiles(pluginDir);
            } catch (DirectoryNotFoundException) {
                Console.WriteLine("'Plugin' folder not found at '"+pluginDir+". No external modules will be loaded.");
                return new string[] { };
            }
        }

        public static Evaluator CreateEvaluator(ICollection<Module> moduleCollection)
        {
            IDictionary<string, ModuleDataWrapper> moduleData = new Dictionary<string, ModuleDataWrapper>();
            // Each module's data wrapper is initialized up front. If two modules share a name, the
            // later one replaces the earlier.
            foreach (var module in moduleCollection)
            {
                var wrapper = ModuleDataWrapperFactory.CreateWrapper(module);
                wrapper.Initialize();
                moduleData[module.Name] = wrapper;
            }
            return new Evaluator(moduleData);
        }

        public static Expression ParseExpression(string s, IDictionary<string, Module> modules, string moduleName)
        {
            ParserDispatcher.Errors errors = new ParserDispatcher.Errors();
            var expressionContext = ParserDispatcher.parseExpr(s, errors);

            if (errors.ParserErrors.Count != 0) {
                throw new ParsingException(errors.ParserErrors);
            }

            var expression = ParserDispatcher.toExpr(expressionContext);

            //check
            try {
                // The lookup of the context module is inside the try, so an unknown module name is
                // reported as a ParsingException, just like a failed check.
                ParserDispatcher.checkExpr(expression, modules.Values, modules[moduleName]);
            }
            catch (Exception e) {
                throw new ParsingException(e.Message, e);
            }

            return expression;
        }

        /// <summary>
        /// User queries are written w/o module constructs. Internally this
        /// module is prepended - it is just a special module called _queryEntryPoint.
        /// </summary>
        /// <param name="s">User query.</param>
        /// <param name="modules">Set of loaded modules.</param>
        /// <returns></returns>
        public static Expression ParseExpression(string s, IDictionary<string, Module> modules)
        {
            return ParseExpression(s, modules, "_queryEntryPoint");
        }
    }
}
