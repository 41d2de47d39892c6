/*
 * Checks that a C# source file placed in the Plugins folder beside the test binaries becomes an
 * internal/external module of each interpreter loaded afterwards. The test also checks that a
 * plugin which does not compile makes loading throw, with the compiler's error code in the
 * message.
 */
using System;
using System.IO;
using FourqlParser.Structures;
using Xunit;
using static FourqlTests.TestUtils;

namespace FourqlTests
{
    public class PluginTests
    {
        /// <summary>
        /// A plugin module "calc" with one relation, even(integer). It answers TRUE for an even
        /// argument and FALSE otherwise, so it never gives unknown.
        /// </summary>
        private const string Calc = @"
using System.Collections.Generic;
using FourqlParser.Structures;
using FourQLInterpreter.InternalModules;

public class CalcModule : IPluginModule
{
    public string GetModuleName() { return ""calc""; }
    public ICollection<Relation> GetDefinedRelations() { return new List<Relation> { new Relation(""even"", new List<DomainType> { DomainType.INTEGER }) }; }
    public LogicValue GetLiteralValue(string relationName, IList<ValueHolder> values) { return values[0].valueAs<int>() % 2 == 0 ? LogicValue.TRUE : LogicValue.FALSE; }
}";

        [Fact]
        public void PluginFromThePluginsFolderAnswersQueries()
        {
            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins");
            Directory.CreateDirectory(folder);
            try
            {
                File.WriteAllText(Path.Combine(folder, "calc.cs"), Calc);
                // Load builds a new Interpreter, and that interpreter picks up the file written
                // just above.
                var interpreter = Load("module m { relations { num(integer); } facts { num(1); num(2); num(10); } }");
                Assert.True(interpreter.Modules["calc"].IsInternalExternal);
                var even = Query(interpreter, "m.num(X) and calc.even(X)");
                Assert.Equal(LogicValue.FALSE, even["1"]);
                Assert.Equal(LogicValue.TRUE, even["2"]);
                Assert.Equal(LogicValue.TRUE, even["10"]);

                // A bare calc names nothing in the C# source, so compiling fails with CS0103, the
                // C# compiler's "name does not exist in the current context" error.
                File.WriteAllText(Path.Combine(folder, "calc.cs"), Calc.Replace("return \"calc\";", "return calc;"));
                var error = Assert.ThrowsAny<Exception>(() => Load("module m { relations { num(integer); } facts { } }"));
                Assert.Contains("CS0103", error.Message);
            }
            finally
            {
                // The folder is removed even when an assert fails, so later tests load no plugin.
                Directory.Delete(folder, true);
            }
        }
    }
}
