/*
 * Exposes a single shared wrapper around an in-process 4QL Interpreter. The modeler uses it to
 * query, load, clear, print and list modules. Query results are converted into the modeler's own
 * Result, Field and Row types for display. Failures are written to the console view. Query and
 * LoadModules then rethrow, PrintModule throws a new exception carrying the message, and
 * ClearModules only logs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Sockets;
using FourQLInterpreter.Application;
using FourqlModeler.Calculcations;
using FourqlModeler.ViewModels;
using FourqlParser.Structures;
using FourqlParser.Structures.Print;
using FourQLInterpreter.Reasoning;
using FourqlModeler.Utility;
using FourQLInterpreter.Exceptions;

namespace FourqlModeler.Communication
{
    public class ApplicationClient
    {
        private static readonly int MetaSize = 8;
        private static readonly int PacketSize = 1024;
        private static readonly int PartSize = PacketSize - MetaSize;
        /// <summary>
        /// The instance is created when the class is initialized. The private constructor means all
        /// callers share this one interpreter and its loaded modules.
        /// </summary>
        private static ApplicationClient _Instance = new ApplicationClient();

        public static ApplicationClient Instance
        {
            get { return _Instance; }
        }
        private string HostName { get; set; }
        private int HostPort { get; set; }
        private Socket ClientSocket { get; set; }
        public Interpreter InterpreterInstance { get; private set; }

        private ApplicationClient()
        {
            // Construction only creates the interpreter. Its Initialize call happens in connect.
            InterpreterInstance = new Interpreter();
        }

        public void connect()
        {
            InterpreterInstance.Initialize();
        }

        public void shutDown()
        {
        }

        public FourqlModeler.Calculcations.Result Query(String query, bool explain = true)
        {
            try
            {
                // The flag is set on the shared evaluator before every query, so each call decides
                // whether rows carry explanations.
                InterpreterInstance.ExpressionEvaluator.Explain = explain;
                FourQLInterpreter.Reasoning.Result result = InterpreterInstance.Query(query);
                return Convert(result);
            }
            catch(Exception exception)
            {
                // The error is logged to the console before being rethrown, so the caller still
                // sees the failure.
                MainWindowViewModel.Instance.ConsoleViewModel.SendCommand(string.Format("Error of Query '{0}' : {1}", query, ExceptionUtils.GetMessagesWithInners(exception)));
                throw exception;
            }
        }

        /// <summary>
        /// Copies the interpreter's column headers into Field objects. Each row is copied with its
        /// Value, the Value of each of its cells, and its explanation. The lazy LINQ sequences are
        /// run by the List and ObservableCollection constructors.
        /// </summary>
        private FourqlModeler.Calculcations.Result Convert(FourQLInterpreter.Reasoning.Result res)
        {
            var fields = res.ColumnHeaders.Select(c => new Field { Name = c.Name, Type = c.Type });
            var rows = res.Rows.Select(row => new FourqlModeler.Calculcations.Row
            {
                Value = row.Value,
                Values = row.Values.Select(v => v.Value).ToList(),
                Explanation = row.RowExplanation
            });
            var result = new FourqlModeler.Calculcations.Result
            {
                Fields = new List<Field>(fields),
                Rows = new ObservableCollection<FourqlModeler.Calculcations.Row>(rows)
            };
            return result;
        }

        /// <summary>
        /// Failures here are logged and swallowed, so a caller that clears and then loads continues
        /// to the load either way.
        /// </summary>
        public void ClearModules()
        {
            try
            {
                InterpreterInstance.Clear();
            }
            catch(Exception exception)
            {
                MainWindowViewModel.Instance.ConsoleViewModel.SendCommand(string.Format("Error {0} of Clear: {1}", exception.GetType(), ExceptionUtils.GetMessagesWithInners(exception)));
            }
        }

        public void LoadModules(string path)
        {
            try
            {
                InterpreterInstance.LoadModules(path);
            }
            catch (Exception exception)
            {
                // The log includes the exception type and stack trace before the exception is
                // rethrown to the caller.
                MainWindowViewModel.Instance.ConsoleViewModel.SendCommand(string.Format("Error {0} of LoadModules: {1}, {2}",
                    exception.GetType(), ExceptionUtils.GetMessagesWithInners(exception), exception.StackTrace));
                throw exception;
            }
        }

        public string PrintModule(string module)
        {
            Module moduleStructure;
            String result;
            try
            {
                 // The module is looked up by name in the interpreter's Modules. A failed lookup
                 // falls into the catch below like any other error.
                 moduleStructure = InterpreterInstance.Modules[module];
                // ProgramPrinter renders the module structure back to source text, using two
                // spaces for indentation.
                result = new ProgramPrinter(true).append(moduleStructure, "  ").Done();
                MainWindowViewModel.Instance.ConsoleViewModel.SendCommand(String.Format("Success of Print - Print message gave this module definition from inter4ql:\n{0}", result));
                return result;
            }
            catch (Exception exception)
            {
                String s = String.Format("Could not fetch internal/external module definition from inter4ql: {0}", ExceptionUtils.GetMessagesWithInners(exception));
                MainWindowViewModel.Instance.ConsoleViewModel.SendCommand(s);
                // The new exception carries only the message text, including the inner messages,
                // and not the original exception object.
                throw new Exception(s);
            }
        }

        public IList<string> GetModules()
        {
            // Names starting with an underscore are left out of the list.
            return InterpreterInstance.Modules.Values
                .Where(module => !module.Name.StartsWith("_"))
                .Select(module => module.Name)
                .ToList();
            
        }
    }

    
}
