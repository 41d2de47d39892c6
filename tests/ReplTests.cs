/*
 * Tests of the interpreter's command loop. TestUtils.Repl feeds each line to
 * Application.ParseInput and returns what was written to the console. The tests cover load,
 * import, modules, print and clear, the messages for refused programs and invalid queries, and, in
 * one test, the built assembly run as a separate dotnet process that must exit at end of input.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;
using static FourqlTests.TestUtils;
using App = FourQLInterpreter.Application.Application;

namespace FourqlTests
{
    public class ReplTests
    {
        /// <summary>
        /// Shared with WsmTests. ancestor is defined with both rule spellings, "when" and ":-".
        /// likes(ann, bob) is stated together with its negation so that it is inconsistent. town
        /// fills its citizen domain with the values of people.person and joins people.age with
        /// math.gt.
        /// </summary>
        public const string Family = @"
// family facts
module people {
  domains { person : literal; }
  relations { parent(person, person); ancestor(person, person); likes(person, person); age(person, integer); }
  rules {
    ancestor(X, Y) when parent(X, Y);
    ancestor(X, Z) :- parent(X, Y) AND ancestor(Y, Z);
  }
  facts {
    parent(ann, bob); parent(bob, cid);
    likes(ann, bob); NOT likes(ann, bob);
    age(ann, 70); age(bob, 40); age(cid, 10);
  }
}
module town {
  domains { citizen : literal { import values from people.person }; }
  relations { elder(citizen); }
  rules { elder(X) when people.age(X, N) and math.gt(N, 30); }
  facts { }
}";

        [Fact]
        public void LoadThenQueryPrintsVariableValuesAndLogicValues()
        {
            // The file name contains a space, so the load command quotes the path.
            var path = Path.Combine(Path.GetTempPath(), "4ql family.4ql");
            File.WriteAllText(path, Family);
            var output = Repl(new App(), "load \"" + path + "\";", "people.ancestor(X, Y) and NOT people.likes(X, Y)");
            Assert.Contains("Program loaded!", output);
            // Table rows are the lines that begin with "|". Splitting on '|' and ' ' and dropping
            // the empty pieces turns a line such as "| ann | bob | INCONSISTENT |" into "ann bob
            // INCONSISTENT".
            var rows = output.Split('\n').Where(l => l.StartsWith("|")).Select(l => string.Join(" ", l.Split('|', ' ').Where(c => c != ""))).ToList();
            Assert.Equal("X Y Logic value", rows[0]);
            // ann is an ancestor of bob (TRUE), and likes(ann, bob) is INCONSISTENT, whose
            // negation stays INCONSISTENT. For ann and cid no likes fact exists, so the negation
            // is UNKNOWN and so is the conjunction.
            Assert.Contains("ann bob INCONSISTENT", rows);
            Assert.Contains("ann cid UNKNOWN", rows);
        }

        [Fact]
        public void ModulesListsLoadedModulesAndMarksInternalOnes()
        {
            // import loads the file just as load does. Each user module is listed on its own line,
            // internal modules end with " *", and _queryEntryPoint is kept out of the list even
            // though it is in Modules.
            var output = Repl(new App(), "import " + WriteFile(Family), "modules");
            Assert.Contains(" people\n", output.Replace("\r", ""));
            Assert.Contains(" town\n", output.Replace("\r", ""));
            Assert.Contains(" math *", output);
            Assert.DoesNotContain("_queryEntryPoint", output);
        }

        [Fact]
        public void PrintedModulesLoadAgainWithTheSameModel()
        {
            var app = new App();
            var printed = Repl(app, "load " + WriteFile(Family), "print people", "print town");
            // Drops the REPL output before the first printed module, so only the two printed
            // modules are loaded again.
            printed = printed.Substring(printed.IndexOf("module people"));
            var reloaded = Load(printed);
            var original = app.InterpreterInstance;
            foreach (var query in new[] { "people.ancestor(X, Y)", "people.likes(X, Y)", "town.elder(X)" })
            {
                Assert.Equal(Query(original, query), Query(reloaded, query));
            }
        }

        [Fact]
        public void ClearUnloadsAllButTheInternalModules()
        {
            var app = new App();
            var output = Repl(app, "load " + WriteFile(Family), "clear", "modules");
            // 15 is the length of "Program loaded!", so only the output after the last load
            // message is searched.
            Assert.DoesNotContain("people", output.Substring(output.LastIndexOf("Program loaded!") + 15));
            // After clear, the only modules left are the internal ones.
            Assert.Equal(new[] { "_queryEntryPoint", "math" }, app.InterpreterInstance.Modules.Keys.OrderBy(k => k));
        }

        [Fact]
        public void EndOfInputEndsTheInterpreter()
        {
            // Runs the built application under dotnet with both streams redirected, so the test
            // can type commands and then close input.
            var start = new ProcessStartInfo("dotnet", "\"" + typeof(App).Assembly.Location + "\"") { RedirectStandardInput = true, RedirectStandardOutput = true };
            using (var process = Process.Start(start))
            {
                // Reading starts before anything is written, so output the process prints while
                // the test waits is still collected.
                var output = process.StandardOutput.ReadToEndAsync();
                process.StandardInput.WriteLine("modules");
                process.StandardInput.Close();
                var ended = process.WaitForExit(30000);
                // A process that has not ended within 30 seconds is killed along with its children
                // before the assert, so the test does not leave it running.
                if (!ended) process.Kill(true);
                Assert.True(ended);
                Assert.Contains(" math *", output.Result);
            }
        }

        /// <summary>
        /// Each case pairs a refused program with a fragment of the message expected for it. They
        /// are, in order: a fact without ';', an unknown relation, a cycle between modules a and b,
        /// a literal of the wrong type, a head variable missing from the body, and two rules whose
        /// message says they refer to internal/external modules only.
        /// </summary>
        [Theory]
        [InlineData("module a { relations { p(literal); } facts { p(x) } }", "missing ';'")]
        [InlineData("module a { relations { p(literal); } rules { p(X) when q(X); } facts { } }", "relation 'q' does not exist")]
        [InlineData("module a { relations { p(literal); } rules { p(X) when b.q(X); } facts { } }\nmodule b { relations { q(literal); } rules { q(X) when a.p(X); } facts { } }", "Found cycles")]
        [InlineData("module a { relations { p(literal); } facts { p(1); } }", "is of type 'literal' while in the literal it is 'integer'")]
        [InlineData("module a { relations { p(literal); q(literal); } rules { p(Y) when q(X); } facts { } }", "There is no variable 'Y' in the body")]
        [InlineData("module a { relations { p(integer); s(integer); } rules { s(X) when p(X) and math.sum(X, 1, M) and math.lt(M, 5); } facts { p(1); } }", "refers to internal/external modules only")]
        [InlineData("module a { relations { p(literal); } rules { p(x) when math.(EXISTS Y : integer gt(Y, 3)); } facts { } }", "refers to internal/external modules only")]
        public void BadFilesAreRefusedWithAMessage(string program, string message)
        {
            var app = new App();
            var output = Repl(app, "load " + WriteFile(program), "modules");
            Assert.Contains("Failed to load", output);
            Assert.Contains(message, output);
            // A refused file must leave no module a loaded, even in the cycle case, where a has no
            // fault of its own.
            Assert.False(app.InterpreterInstance.Modules.ContainsKey("a"));
        }

        [Theory]
        [InlineData("people.parent(X")]
        [InlineData("people.nothing(X)")]
        [InlineData("nowhere.parent(X, Y)")]
        public void BadQueriesAreReported(string query)
        {
            var output = Repl(new App(), "load " + WriteFile(Family), query);
            // The query is echoed in quotes in the message, whether it has an unclosed
            // parenthesis, names an unknown relation, or names an unknown module.
            Assert.Contains("'" + query + "' is not a valid query: ", output);
        }
    }
}
