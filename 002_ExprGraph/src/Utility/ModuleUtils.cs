/*
 * Parses module source text into programs, records syntax errors, and then runs cross-file static
 * analysis over the parsed view models. updateWithParsedContent handles one view model at a time.
 * updateAndGroupModuleViewModels then takes all view models, reports module names defined more
 * than once, keys every uniquely named module by its name, and validates domain imports,
 * definitions, expressions and module cycles. Static-analysis findings become ErrorDesc entries,
 * stored both in a view model's flat StaticAnalysisErrors list and in its per-module-name
 * collection. Error ids and group ids are passed from step to step, so related findings share a
 * group id.
 */
using FourqlModeler.ViewModels;
using FourqlParser.Parsers;
using static FourqlParser.Parsers.ModuleParser;
using FourqlParser.Structures;
using FourqlParser.StaticAnalysis;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace FourqlModeler.Utility
{
    class ModuleUtils
    {

        /// <summary>
        /// Clears every error collection and the old program's invalid-definition data before
        /// reparsing, so results from earlier text do not linger. CurrentProgram ends up null
        /// whenever the text has any lexer or parser error.
        /// </summary>
        public static void updateWithParsedContent(ModuleViewModel moduleViewModel)
        {
            ClearStructures(moduleViewModel);

            ParserDispatcher.Errors errors;
            moduleViewModel.CurrentProgram = readAndParseProgram(moduleViewModel.Content, out errors);
            // The internal/external flag of the view model is copied onto every module parsed from
            // it.
            if (moduleViewModel.IsInternalExternal && moduleViewModel.CurrentProgram != null)
                foreach (var module in moduleViewModel.CurrentProgram.Modules)
                    module.IsInternalExternal = true;

            if (errors.ErrorCount > 0)
            {
                foreach (var error in errors.LexerErrors)
                    addSyntaxError(moduleViewModel, error);

                foreach (var error in errors.ParserErrors)
                    addSyntaxError(moduleViewModel, error);
            }
        }

        /// <summary>
        /// Generic over Error&lt;T&gt; so lexer and parser error lists can share it. Only a start
        /// position is known, so EndLine and EndColumn are -1 and ModuleName is empty.
        /// </summary>
        private static void addSyntaxError<T>(ModuleViewModel moduleViewModel, FourqlParser.Parsers.ParserDispatcher.Error<T> error)
        {
            moduleViewModel.SyntaxErrors.Add(new ErrorDesc()
            {
                ModelSource = moduleViewModel,
                ModuleName = "",
                StartLine = error.Line,
                EndLine = -1,
                StartColumn = error.Column,
                EndColumn = -1,
                Category = "Syntax Error",
                Description = error.Message
            });
        }

        /// <summary>
        /// Returns null rather than a partial program whenever parsing reports any error, so
        /// callers must check errors or the null result.
        /// </summary>
        public static Program readAndParseProgram(string toParse, out ParserDispatcher.Errors errors)
        {
            errors = new ParserDispatcher.Errors();
            var program = ParserDispatcher.parseProgram(toParse, errors);
            if (errors.ErrorCount > 0)
                return null;
            return ParserDispatcher.toProgram(program);
        }

        /// <summary>
        /// Only view models with no syntax errors and a parsed program take part. The filter is a
        /// lazy query that is enumerated again later; clearing SyntaxErrors does not change which
        /// models it selects, because those lists are already empty. The returned dictionary holds
        /// only names defined exactly once.
        /// </summary>
        public static IDictionary<string, ModuleViewModel> updateAndGroupModuleViewModels(ICollection<ModuleViewModel> moduleViewModels)
        {
            var moduleViewModelsWithoutErrors = moduleViewModels.Where(model => model.SyntaxErrors.Count == 0 && model.CurrentProgram != null);
            ClearStructures(moduleViewModelsWithoutErrors);

            var modulesByNames = getModulesByNames(moduleViewModelsWithoutErrors);
            // A name counts as duplicated whether it repeats across files or within one file,
            // because getModulesByNames adds a view model once per matching module.
            var duplicatedModules = modulesByNames.Where(group => group.Value.Count > 1).ToList();
            IDictionary<string, ModuleViewModel> result = modulesByNames
                .Where(group => group.Value.Count == 1)
                .Select(entry => new KeyValuePair<string, ModuleViewModel>(entry.Key, entry.Value.First()))
                .ToDictionary(item => item.Key, item => item.Value);
            // Numbering starts at 1. pushErrorsForDuplicates starts error ids at the same value
            // and advances groupIdIterator once per duplicated name. Example: names X and Y each
            // defined in two files give error ids 1 to 4 and groups 1 and 2; validation then
            // starts at error id 5 and group 3.
            int groupIdIterator = 1;
            int errorId = pushErrorsForDuplicates(duplicatedModules, ref groupIdIterator);
            validateModules(result, new HashSet<string>(duplicatedModules.Select(module => module.Key)), errorId, groupIdIterator);

            return result;
        }

        private static void ClearStructures(IEnumerable<ModuleViewModel> moduleViewModelsWithoutErrors)
        {

            foreach (var moduleViewModelWithoutSyntaxErrors in moduleViewModelsWithoutErrors)
            {
                ClearStructures(moduleViewModelWithoutSyntaxErrors);
            }
        }
        private static void ClearStructures(ModuleViewModel moduleViewModel)
        {
            moduleViewModel.SyntaxErrors.Clear();
            moduleViewModel.StaticAnalysisErrors.Clear();
            moduleViewModel.ModuleStaticAnalysisErrors.Clear();
            if (moduleViewModel.CurrentProgram != null)
                foreach (var module in moduleViewModel.CurrentProgram.Modules)
                    module.InvalidDefinitions = new ModuleInvalidDefinitions();
        }

        /// <summary>
        /// Domain imports are checked for every module against the whole name map first, then
        /// per-module definitions, then expressions. Only after that are the gathered invalid
        /// definitions turned into errors, and cycles come last. groupId is a value parameter, so
        /// its increments stay local.
        /// </summary>
        private static void validateModules(IDictionary<string, ModuleViewModel> modules, ICollection<string> duplicatedModuleNames, int errorId, int groupId)
        {
            ProgramAnalysisGatherErrors analyser = new ProgramAnalysisGatherErrors();
            IDictionary<string, Module> toAnalyse = new Dictionary<string, Module>();
            foreach (var model in modules)
            {
                // Each key names a module defined exactly once among the selected files, so First
                // picks that module from its own program.
                Module module = model.Value.CurrentProgram.FindModules(model.Key).First();
                toAnalyse.Add(module.Name, module);
            }

            foreach (var module in toAnalyse.Values)
                analyser.checkDomainImports(module, toAnalyse);

            foreach (var model in modules)
                analyser.checkForInvalidDefinitions(model.Value.CurrentProgram.FindModules(model.Key).First());

            analyser.checkExpressions(toAnalyse, duplicatedModuleNames);

            // errorId and groupId carry over from one model to the next, so ids stay distinct
            // across files.
            foreach (var model in modules)
                errorId = addErrorsToModel(model.Value, model.Value.CurrentProgram.FindModules(model.Key).First(), errorId, ref groupId);

            // Strongly connected components are computed over the analysed modules. Components of
            // one module are not reported. Every member of a larger component gets its own error
            // carrying the same member list and the same group id.
            ICollection<ICollection<Module>> cycles = new TarjansAlgorithm().run(toAnalyse);
            foreach (var cycle in cycles)
            {
                if (cycle.Count >= 2)
                {
                    StringBuilder description = new StringBuilder("Found a cycle of modules that consists of: ");
                    bool firstModule = true;
                    foreach (var module in cycle)
                    {
                        if (firstModule)
                            firstModule = false;
                        else
                            description.Append(", ");
                        description.Append(module.Name);
                    }

                    string sDescription = description.ToString();
                    foreach (var module in cycle)
                        addError(modules[module.Name], module, errorId++, groupId, module, "Module Cycle Error", sDescription);

                    groupId++;
                }
            }
            return;
        }

        /// <summary>
        /// Each key of each invalid-definition dictionary forms one group. Every item under that
        /// key gets a new error id, and the group id advances once the key is done. Returns the
        /// next unused error id; groupId advances through ref.
        /// </summary>
        private static int addErrorsToModel(ModuleViewModel moduleViewModel, Module module, int errorId, ref int groupId)
        {
            foreach (var entry in module.InvalidDefinitions.DuplicatedDomains)
            {
                foreach (Domain domain in entry.Value)
                    addError(moduleViewModel, module, errorId++, groupId, domain, "Duplicated Domain Error", string.Format("Domain '{0}' in module '{1}' is defined more than once.", domain.Name, module.Name));
                groupId++;
            }


            foreach (var entry in module.InvalidDefinitions.InvalidDomains)
            {
                foreach (InvalidDefinition invalidDefinition in entry.Value)
                    addError(moduleViewModel, module, errorId++, groupId, invalidDefinition.ErrorSource, "Domain import definition Error", invalidDefinition.Message);
                groupId++;
            }

            foreach (var entry in module.InvalidDefinitions.DuplicatedRelations)
            {
                foreach (Relation relation in entry.Value)
                    addError(moduleViewModel, module, errorId++, groupId, relation, "Duplicated Relation Error", string.Format("Relation '{0}' in module '{1}' is defined more than once.", relation.Name, module.Name));
                groupId++;
            }

            foreach (var entry in module.InvalidDefinitions.InvalidRelations)
            {
                foreach (InvalidDefinition invalidDefinition in entry.Value)
                    addError(moduleViewModel, module, errorId++, groupId, invalidDefinition.ErrorSource, "Relation Error", invalidDefinition.Message);
                groupId++;
            }

            foreach (var entry in module.InvalidDefinitions.InvalidRules)
            {
                foreach (InvalidDefinition invalidDefinition in entry.Value)
                    addError(moduleViewModel, module, errorId++, groupId, invalidDefinition.ErrorSource, "Rule Error", invalidDefinition.Message);
                groupId++;
            }

            foreach (var entry in module.InvalidDefinitions.InvalidFacts)
            {
                foreach (InvalidDefinition invalidDefinition in entry.Value)
                    addError(moduleViewModel, module, errorId++, groupId, invalidDefinition.ErrorSource, "Fact Error", invalidDefinition.Message);
                groupId++;
            }

            return errorId;
        }

        /// <summary>
        /// Position data is taken from the source element's start and end line and column.
        /// </summary>
        private static ErrorDesc addError(ModuleViewModel moduleViewModel, Module module, int errorId, int groupId, IOutputSource outputSource, string category, string description, bool addToModelErrors = true)
        {
            var error = new ErrorDesc()
                {
                    Id = errorId,
                    GroupId = groupId,
                    ModelSource = moduleViewModel,
                    ModuleName = module.Name,
                    StartLine = outputSource.startLine(),
                    EndLine = outputSource.endLine(),
                    StartColumn = outputSource.startColumn(),
                    EndColumn = outputSource.endColumn(),
                    Category = category,
                    Description = description
                };
                
            addError(moduleViewModel, module, error, addToModelErrors);
            return error;
        }

        /// <summary>
        /// Each error is stored twice: in the flat list and in the collection for its module name.
        /// That collection is created on the first error for the name.
        /// </summary>
        private static void addError(ModuleViewModel moduleViewModel, Module module, ErrorDesc error, bool addToModelErrors = true)
        {
            moduleViewModel.StaticAnalysisErrors.Add(error);
            if (!moduleViewModel.ModuleStaticAnalysisErrors.ContainsKey(module.Name))
                moduleViewModel.ModuleStaticAnalysisErrors.Add(module.Name, new System.Collections
                    .ObjectModel.ObservableCollection<ErrorDesc>());
            moduleViewModel.ModuleStaticAnalysisErrors[module.Name].Add(error);
        }

        /// <summary>
        /// For each duplicated name, builds one numbered description listing every occurrence as
        /// file path plus line:column, then attaches it to an error on every occurrence under one
        /// shared group id. Example: file A defines M once and file B twice, so three entries and
        /// three errors share a group.
        /// </summary>
        private static int pushErrorsForDuplicates(IEnumerable<KeyValuePair<string, ICollection<ModuleViewModel>>> duplicatedModules, ref int groupId)
        {
            int errorId = groupId;
            foreach (var module in duplicatedModules)
            {
                StringBuilder description = new StringBuilder("Duplicated definition of module '");
                description.Append(module.Key);
                description.Append("' in:");
                int iterator = 0;
                HashSet<ModuleViewModel> duplicatedModels = new HashSet<ModuleViewModel>();
                foreach (var modelView in module.Value)
                {
                    // The set keeps a file from being listed again when it holds several
                    // definitions of the name. FindModules already yields every occurrence in that
                    // file.
                    if (duplicatedModels.Add(modelView))
                        foreach (Module duplicate in modelView.CurrentProgram.FindModules(module.Key))
                        {
                            description.Append("\n  ");
                            description.Append(++iterator);
                            description.Append(". ");
                            description.Append(modelView.FileDir + modelView.FileName);
                            description.Append(String.Format(" at {0}:{1}", duplicate.startLine(), duplicate.startColumn()));
                        }
                }
                string desc = description.ToString();

                // The second pass reuses the set with the same rule, so each occurrence gets
                // exactly one error.
                duplicatedModels.Clear();
                foreach (var modelView in module.Value)
                {
                    if (!duplicatedModels.Contains(modelView))
                    {
                        foreach (Module duplicate in modelView.CurrentProgram.FindModules(module.Key))
                        {
                            addError(modelView, duplicate, errorId++, groupId, duplicate, "Duplicated Module Error", desc);
                        }
                        duplicatedModels.Add(modelView);
                    }
                }

                groupId++;
            }
            return errorId;
        }

        /// <summary>
        /// Maps each module name to the view models defining it. A view model is added once per
        /// module with that name, so a list can hold the same view model more than once.
        /// </summary>
        private static IDictionary<string, ICollection<ModuleViewModel>> getModulesByNames(IEnumerable<ModuleViewModel> moduleViewModelsWithoutErrors)
        {
            var modulesByName = new Dictionary<string, ICollection<ModuleViewModel>>();
            foreach (var modelView in moduleViewModelsWithoutErrors)
            {
                foreach (var module in modelView.CurrentProgram.Modules)
                {
                    if (!modulesByName.ContainsKey(module.Name))
                        modulesByName.Add(module.Name, new List<ModuleViewModel>());
                    modulesByName[module.Name].Add(modelView);
                }
            }
            return modulesByName;
        }
    }
}
