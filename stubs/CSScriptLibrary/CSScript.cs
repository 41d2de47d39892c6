// Stand-in for CS-Script's CSScriptLibrary (not served by any registry here): only the members that
// the interpreter calls. LoadFile<T> compiles a C# file with Roslyn against the assemblies the program
// has loaded and returns a new instance of the class in it that implements T.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

namespace CSScriptLibrary
{
    public static class CSScript
    {
        public static CodeEvaluator Evaluator { get; } = new CodeEvaluator();
    }

    public class CodeEvaluator
    {
        public T LoadFile<T>(string file) where T : class
        {
            var references = AppDomain.CurrentDomain.GetAssemblies()
                .Where(a => !a.IsDynamic && !string.IsNullOrEmpty(a.Location))
                .Select(a => MetadataReference.CreateFromFile(a.Location));
            var compilation = CSharpCompilation.Create(
                Path.GetFileNameWithoutExtension(file) + "_" + Guid.NewGuid().ToString("N"),
                new[] { CSharpSyntaxTree.ParseText(File.ReadAllText(file), path: file) },
                references,
                new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
            using (var image = new MemoryStream())
            {
                var emitted = compilation.Emit(image);
                if (!emitted.Success)
                {
                    throw new InvalidOperationException("Compilation of " + file + " failed:" + Environment.NewLine +
                        string.Join(Environment.NewLine, emitted.Diagnostics.Where(d => d.Severity == DiagnosticSeverity.Error)));
                }
                var type = Assembly.Load(image.ToArray()).GetTypes()
                    .First(t => typeof(T).IsAssignableFrom(t) && !t.IsAbstract);
                return (T)Activator.CreateInstance(type);
            }
        }
    }
}
