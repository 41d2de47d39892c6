/*
 * Parses a textual expression or a rule, checks it against the loaded modules, sends it as a query
 * through the application client and returns the rows, minus any whose logic value is excluded.
 * The rule overload checks the rule, prints its body back to text and passes that text to the
 * string overload, so a rule body is parsed and checked a second time there. FilterResult narrows
 * an existing result to rows where one named column holds one of the given values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FourqlModeler.Communication;
using FourqlModeler.Utility;
using FourqlModeler.ViewModels;
using FourQLInterpreter.Exceptions;
using FourqlParser.Parsers;
using FourqlParser.Structures;
using FourqlParser.Structures.Print;

namespace FourqlModeler.Calculcations
{
    class CalcExprExecutor
    {

        /// <summary>
        /// Both parse errors and check errors surface as a plain Exception that carries only a
        /// message, so the original exception type is lost. An empty excludedValues keeps every
        /// returned row.
        /// </summary>
        public Result Execute(string stringExpr,
                              Module execModule,
                              IDictionary<string, Module> modules,
                              params LogicValue[] excludedValues)
        {
            ParserDispatcher.Errors errors = new ParserDispatcher.Errors();
            ModuleParser.ExpressionRuleContext exprContext = ParserDispatcher.parseExpr(stringExpr,
                                                                                        errors);
            // Any collected parse error stops the method before conversion, using the collected
            // error text as the message.
            if (errors.ErrorCount > 0)
            {
                throw new Exception(errors.ToString());
            }
            Expression expr = ParserDispatcher.toExpr(exprContext);
            // Debug echo of the parsed expression. The printer's last argument is true here but
            // false in the query text built below, so the two renderings can differ.
            MainWindowViewModel.Instance.ConsoleViewModel
                               .SendDebugCommand(new ExprPrinter("",
                                                                 true,
                                                                 "OR", "AND", "NOT").ConvertExpr(expr,
                                                                                                 true)
                                                                .ToString());
            // The check runs against every module in the dictionary with execModule as its
            // context, and a null execModule is passed through as is.
            try
            {
                ParserDispatcher.checkExpr(expr, modules.Values, execModule);
            }
            catch (Exception e)
            {
                // GetMessagesWithInners flattens the exception chain into one message.
                throw new Exception(e.GetMessagesWithInners());
            }

            //execute query
            Result queryResult = ApplicationClient.Instance.Query((execModule == null
                                                                       ? ""
                                                                       : execModule.Name + ".") + "(" + new ExprPrinter(""
                                                                                                                        ,
                                                                                                                        true,
                                                                                                                        "OR"
                                                                                                                        ,
                                                                                                                        "AND"
                                                                                                                        ,
                                                                                                                        "NOT").ConvertExpr(expr,
                                                                                                                                           false)
                                                                                                                              .ToString() + ")",
                                                                  true);

            //apply excludedValues
            Result result = new Result
            {
                Fields=queryResult.Fields,
                Rows=new ObservableCollection<Row>(queryResult.Rows
                                                              .Where(r=>!excludedValues.Contains(r.Value)))
            };

            // The query text was the module name, a dot and the parenthesised expression, such as
            // M.(...), or only (...) when execModule is null. The returned Result shares the
            // query's Fields list but gets a new row collection without rows whose Value is in
            // excludedValues.
            return result;
        }

        /// <summary>
        /// The rule itself is checked first, but only its body is run as the query, so the rule's
        /// head takes no part in the result rows.
        /// </summary>
        public Result Execute(Rule rule,
                              Module execModule,
                              IDictionary<string, Module> modules,
                              params LogicValue[] excludedValues)
        {
            // Debug echo of the whole rule before checking.
            MainWindowViewModel.Instance.ConsoleViewModel.SendDebugCommand(new ProgramPrinter(true).append(rule, "", true, true).Done());
            try
            {

                ParserDispatcher.checkRule(rule, modules.Values, execModule);
            }catch (Exception e)
            {
                // Same flattening of the exception chain into one message as in the string
                // overload.
                throw new Exception(e.GetMessagesWithInners());
            }
            Result result = Execute(new ExprPrinter("",
                                                    true,
                                                    "OR", "AND", "NOT").ConvertExpr(rule.Body,
                                                                                    true)
                                                                       .ToString(),
                                    execModule,
                                    modules,
                                    excludedValues);
            return result;
        }
        /// <summary>
        /// Replaces result.Rows with a new collection and leaves the old one unchanged. A row stays
        /// only if varName is among the fields matched to its values and the value there equals one
        /// of varValues by object equality. For example, with fields [X,Y], row ['a','b'], varName
        /// X and varValues ['a'], the row is kept, while a row with no value for X is dropped.
        /// </summary>
        public void FilterResult(Result result,string varName,IEnumerable<object> varValues)
        {
            result.Rows = new ObservableCollection<Row>(result.Rows.Where(row => result.ToFieldMap(row).ContainsKey(varName) && varValues.Contains(result.ToFieldMap(row)[varName])));
        }
    }
}
