/*
 * Holds the interpreter's state: the modules by name, one WSM evaluator per module, and an
 * expression evaluator built over the current modules. Initialize seeds the internal modules.
 * LoadModules parses a file together with the modules already held, rebuilds the evaluator, then
 * walks the module hierarchy level by level and precomputes each module's WSM. Queries are parsed
 * against the loaded modules and evaluated by the expression evaluator. Whenever Modules is
 * replaced, the evaluator is rebuilt so the two stay in step.
 */
using System.Collections.Generic;
using System.Linq;
using FourqlParser.Structures;
using FourQLInterpreter.Exceptions;
using FourQLInterpreter.Reasoning;
using FourQLInterpreter.WSM;
using NLog;

namespace FourQLInterpreter.Application {
    public class Interpreter
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        public IDictionary<string, Module> Modules { get; private set; }

        public IDictionary<string, WsmEvaluator> WsmEvaluators { get; private set; }

        public Evaluator ExpressionEvaluator { get; private set; }

        /// <summary>
        /// Starts with no modules, so the evaluator is empty until Initialize or LoadModules
        /// replaces it.
        /// </summary>
        public Interpreter() {
            Modules = new Dictionary<string, Module>();
            WsmEvaluators = new Dictionary<string, WsmEvaluator>();
            ExpressionEvaluator = InterpreterUtils.CreateEvaluator(Modules.Values);
        }

        public void Initialize() {
            var modules = InterpreterUtils.LoadInternalModules();
            Modules = modules.ToDictionary(v => v.Name);
            ExpressionEvaluator = InterpreterUtils.CreateEvaluator(Modules.Values);
        }

        public void LoadModules(string path) {
            Log.Trace("Loading " + path);
            // The modules already held are passed in and become part of the newly parsed program,
            // so repeated loads accumulate. If parsing or checking throws, Modules has not yet
            // been replaced and the earlier state stays.
            var loadedModules = Modules;
            Modules = InterpreterUtils.LoadModules(path, loadedModules.Values);
            // The evaluator must be rebuilt before InitializeModules, because ComputeWSM hands it
            // to each new WSM evaluator.
            ExpressionEvaluator = InterpreterUtils.CreateEvaluator(Modules.Values);
            WsmEvaluators = new Dictionary<string, WsmEvaluator>();
            InitializeModules();
        }

        /// <summary>
        /// Precomputes WSMs of all modules.
        /// </summary>
        private void InitializeModules() {
            var hierarchy = new ModuleHierarchy(Modules.Values);
            var levelMap = hierarchy.ConstructHierarchy();

            //compute WSMs level by level
            foreach (var entry in levelMap) {
                var verticesAtGivenLevel = entry.Value;
                foreach (Vertex v in verticesAtGivenLevel) {
                    ComputeWSM(v.Module);
                }
            }
        }

        /// <summary>
        /// Computes the WSM of given module
        /// </summary>
        /// <param name="module">Module whose semantic is to be modelled using WSM.</param>
        private void ComputeWSM(Module module) {
            OptimizedWSMEvaluator wsmEvaluator = new OptimizedWSMEvaluator(module, ExpressionEvaluator, true);
            WsmEvaluators[module.Name] = wsmEvaluator;
            // Internal and plugin modules get an evaluator registered, but no WSM is constructed
            // for them.
            if (!module.IsInternalExternal) {
                wsmEvaluator.ConstructWsm();
            }
        }

        public Result Query(string userQuery) {
            var expression = InterpreterUtils.ParseExpression(userQuery, Modules);
            return ExpressionEvaluator.Evaluate(expression);
        }

        public Result Query(string userQuery, ICollection<string> variableNames) {
            // Aggregate without a seed throws on an empty sequence, so this overload needs at
            // least one loaded module. The joined names are used only for the trace log.
            var moduleNames = Modules.Keys.Aggregate((a, b) => a + ", " + b);
            Log.Trace(userQuery + " " + moduleNames);
            var expression = InterpreterUtils.ParseExpression(userQuery, Modules);
            return ExpressionEvaluator.Evaluate(expression, variableNames);
        }

        /// <summary>
        /// Gets the history of computed WSM for given module
        /// </summary>
        /// <param name="moduleName">Name of ast module whose WSM histroy should be returned</param>
        /// <returns>A collectin of all computed WSMs</returns>
        public EvaluationHistory GetWSMHistory(string moduleName) {
            return WsmEvaluators[moduleName].History;
        }

        public void Clear() {
            Modules.Clear();
            // The evaluator's module data is cleared along with the modules before Initialize
            // replaces both with the internal modules only.
            ExpressionEvaluator.ModulesData.Clear();
            WsmEvaluators.Clear();
            Initialize();
        }

        internal Module GetModule(string moduleName) {
            if (!Modules.ContainsKey(moduleName)) {
                throw new FourqlException("Module " + moduleName + " does not exist!");
            }
            return Modules[moduleName];
        }
    }
}
