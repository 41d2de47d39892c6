/*
 * Runs a console read-eval loop over one Interpreter that is created and given its internal
 * modules at startup. Each line is split into words, and the first word picks a command: load or
 * import, exit, help, modules, print or clear. Anything else is treated as a 4QL query, and its
 * result is printed as a table. The loop ends when standard input returns null, or through exit.
 * Errors are printed with their inner messages and their stack traces are logged, so the loop
 * keeps running.
 */
using System;
using System.Runtime.InteropServices;
using FourQLInterpreter.Exceptions;
using FourQLInterpreter.Reasoning;
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using NLog;

namespace FourQLInterpreter.Application {
    public class Application
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        public Interpreter InterpreterInstance { get; private set; }

        static void Main(string[] args)
        {
            var app = new Application();
            app.WelcomeMessage();
            app.ShowHelp();
            // Exceptions not caught inside a command, such as an unknown module name given to
            // print, are reported here and the loop continues.
            while (true) {
                Prompt();
                try
                {
                    var input = Console.ReadLine();
                    if (input == null) break;
                    app.ParseInput(input);
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    Log.Error(e.StackTrace);
                }
            }
        }

        private void WelcomeMessage()
        {
            Console.WriteLine("4QL Interpreter:");
        }

        private static void Prompt()
        {
            Console.Write(">> ");
        }

        public Application()
        {
            InterpreterInstance = new Interpreter();
            InterpreterInstance.Initialize();
        }

        public void ParseInput(string userInput)
        {
            // Every semicolon, including any inside a query, becomes a space. Because the line is
            // split on single spaces, a line that starts with a space has an empty first word and
            // falls through to the query case.
            userInput = userInput.Replace(';', ' ');
            var splitUserInput = userInput.Split(' ');
            switch (splitUserInput[0]) {
                case "import":
                case "load":
                    if (splitUserInput.Length < 2) {
                        Console.WriteLine("Please input path to module");
                        return;
                    }
                    // The path is everything after the command word, trimmed and with surrounding
                    // quotes removed, so it may contain spaces. For example, load "my dir/a.4ql";
                    // becomes my dir/a.4ql.
                    LoadModules(userInput.Substring(splitUserInput[0].Length).Trim().Trim('"'));
                    break;
                case "exit":
                    Exit();
                    break;
                case "help":
                    ShowHelp();
                    break;
                case "modules":
                    PrintInfo();
                    break;
                case "print":
                    if (splitUserInput.Length < 2) {
                        Console.WriteLine("Please input module name");
                        return;
                    }
                    // Only the second word is used, so with two spaces after print the module name
                    // is empty.
                    PrintModuleInfo(splitUserInput[1]);
                    break;
                case "clear":
                    ClearAllModules();
                    break;
                default:
                    ExecuteUserQuery(userInput);
                    break;
            }
        }

        private void Exit() {
            // Ends the process at once with exit code zero; the read loop in Main never resumes.
            Environment.Exit(0);
        }

        private void PrintModuleInfo(string moduleName) {
            var module = InterpreterInstance.GetModule(moduleName);
            var printer = new ProgramPrinter(true);
            Console.WriteLine(printer.append(module, "  ").Done());
        }

        private void ClearAllModules() {
            InterpreterInstance.Clear();
        }

        /// <summary>
        /// Prints helpful commands on the standard output.
        /// </summary>
        private void ShowHelp()
        {
            Console.WriteLine("Available instructions:");
            Console.WriteLine();
            Console.WriteLine("load path_to_file;                      => Loads module definitions from file.");
            Console.WriteLine("module.relation(X, Y) and...            => Executes a query in 4QL language.");
            Console.WriteLine("modules;                                => Lists all modules.");
            Console.WriteLine("print module_name;                      => Prints the module.");
            Console.WriteLine("clear;                                  => Unloads all modules.");
            Console.WriteLine("exit;                                   => Exits the interpreter");
            Console.WriteLine();
        }

        private void PrintInfo() {
            foreach (var module in InterpreterInstance.Modules.Values) {
                // Names beginning with an underscore, such as the query entry module, are hidden.
                // Internal and plugin modules are marked with an asterisk.
                if (!(module.Name.StartsWith("_"))) {
                    Console.Write(" " + module.Name);
                    if (module.IsInternalExternal) {
                        Console.Write(" *");
                    }
                    Console.WriteLine();
                }
            }
            Console.WriteLine("* - internal/plugin module.");
        }

        private void LoadModules(string path)
        {
            try {
                InterpreterInstance.LoadModules(path);
                Console.WriteLine("Program loaded! Execute the 'modules' command to see the list of all available modules.");
            }
            catch (Exception e) {
                // Load failures are reported here and not rethrown, so Main's handler does not
                // print them a second time.
                Console.WriteLine("Failed to load " + path + " : " + ExceptionUtils.GetMessagesWithInners(e));
                Log.Error(e.StackTrace);
            }
        }

        private void ExecuteUserQuery(string query)
        {
            try {
                var queryResult = InterpreterInstance.Query(query);
                TablePrettyPrinter.PrintResult(queryResult);
            }
            catch (ParsingException e) {
                Console.WriteLine("'" + query + "' is not a valid query: " + ExceptionUtils.GetMessagesWithInners(e));
                Log.Error(e.StackTrace);
            }
            catch (Exception e) {
                Console.WriteLine("'" + query + "' is not a valid query: " + ExceptionUtils.GetMessagesWithInners(e));
                Log.Error(e.StackTrace);
            }
        }
    }
}
