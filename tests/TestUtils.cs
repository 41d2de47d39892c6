/*
 * Helpers shared by the test classes. WriteFile puts program text in a temporary .4ql file, and
 * Load reads that file into a fresh Interpreter. Query turns a query's rows into a lookup from
 * values to logic value. Repl runs REPL lines on an Application and returns what they printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FourQLInterpreter.Application;
using FourqlParser.Structures;
using Xunit;

// The console, the Plugins folder and the temp files are shared: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FourqlTests
{
    static class TestUtils
    {
        public static string WriteFile(string text)
        {
            // A new GUID per call keeps file names from clashing. The files are left in the temp
            // folder afterwards.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".4ql");
            File.WriteAllText(path, text);
            return path;
        }

        public static Interpreter Load(string program)
        {
            // Initialize is called before LoadModules.
            var interpreter = new Interpreter();
            interpreter.Initialize();
            interpreter.LoadModules(WriteFile(program));
            return interpreter;
        }

        /// <summary>Query result as "value,value,..." -> logic value.</summary>
        public static IDictionary<string, LogicValue> Query(Interpreter interpreter, string query)
        {
            // The key joins the row's variable values with commas, in row order: X = ann, Y = bob
            // gives "ann,bob", and a query without free variables gives the key "". Two rows with
            // the same values would make ToDictionary throw.
            return interpreter.Query(query).Rows.ToDictionary(
                row => string.Join(",", row.Values.Select(v => v.Value)), row => row.Value);
        }

        /// <summary>What the REPL prints for the given input lines.</summary>
        public static string Repl(FourQLInterpreter.Application.Application app, params string[] lines)
        {
            var output = new StringWriter();
            var original = Console.Out;
            // Console.Out is swapped for the whole run and restored in finally, even when
            // ParseInput throws.
            Console.SetOut(output);
            try
            {
                foreach (var line in lines)
                {
                    app.ParseInput(line);
                }
            }
            finally
            {
                Console.SetOut(original);
            }
            return output.ToString();
        }
    }
}
