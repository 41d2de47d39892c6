using System.Collections.Generic;
using Antlr4.Runtime;
using FourqlParser.StaticAnalysis;
using FourqlParser.Structures;
using System.Text;
using FourqlParser.Parsers.Converters;
using System;
using System.IO;

namespace FourqlParser.Parsers
{
    public class ParserDispatcher
    {
        /// <summary>
        /// Try to parse the given string to a query expression.
        /// Return the query; errors that occur are stored in the given errors.
        /// </summary>
        /// <param name="toParse">wanna be query</param>
        /// <param name="errors">list of errors that occurred, may be null should you not want them</param>
        /// <returns>a new expression, or <c>null</c></returns>
        public static ModuleParser.ExpressionRuleContext parseExpr(string toParse, Errors errors)
        {
            // Lexer and parser errors are recorded through the listeners, not thrown.
            // AddErrorListener adds to ANTLR's default console listener rather than replacing it,
            // so errors are also printed.
            ICharStream input = new AntlrInputStream(toParse);
            FourqlLexer lexer = new FourqlLexer(input);
            lexer.AddErrorListener(new LexerErrorListener(errors));
            ITokenStream tokens = new CommonTokenStream(lexer);

            ModuleParser parser = new ModuleParser(tokens);
            parser.AddErrorListener(new ErrorListener(errors));
            // The whole input is parsed with the query rule. On a syntax error ANTLR recovers and
            // still returns a context, but Query may then be null.
            ModuleParser.QueryRuleContext queryContext = parser.queryRule();

            return queryContext.Query;
        }

        /// <summary>
        /// Converts given expression to an expression structure.
        /// </summary>
        /// <param name="expression">expression to convert</param>
        /// <returns>a new expression, or <c>null</c></returns>
        public static Expression toExpr(ModuleParser.ExpressionRuleContext expression)
        {
            return new ComplexExprConverter().convert(expression);
        }

        /// <summary>
        /// Checks given expression.
        /// </summary>
        /// <param name="expression">expression to check</param>
        /// <param name="modules">all available modules, should contain the current module too</param>
        /// <param name="currentModule">current module, should be contained in modules</param>
        public static void checkExpr(Expression expression, ICollection<Module> modules, Module currentModule)
        {
            IDictionary<string, Module> modulesMap = new Dictionary<string, Module>();
            foreach (Module module in modules)
            {
                // Add throws on a duplicate module name and on a null name, so module names must
                // be unique and non-null.
                modulesMap.Add(module.Name, module);
            }
            new ExpressionAnalysis(currentModule, modulesMap).run(expression, null, true);
        }

        /// <summary>
        /// Checks given rule.
        /// </summary>
        /// <param name="rule">rule to check</param>
        /// <param name="modules">all available modules, should contain the current module too</param>
        /// <param name="currentModule">current module, should be contained in modules</param>
        public static void checkRule(Rule rule, ICollection<Module> modules, Module currentModule)
        {
            IDictionary<string, Module> modulesMap = new Dictionary<string, Module>();
            foreach (Module module in modules)
            {
                // Add throws on a duplicate module name and on a null name, so module names must
                // be unique and non-null.
                modulesMap.Add(module.Name, module);
            }
            new RuleAnalysis(currentModule, modulesMap).run(rule, null);
        }

        /// <summary>
        /// Try to parse the given string to program.
        /// Return the program; errors that occur are stored in the given errors.
        /// </summary>
        /// <param name="toParse">wanna be program</param>
        /// <param name="errors">list of errors that occurred, may be null should you not want them</param>
        /// <param name="hiddenDataCollection">collection of comments to be included in the program, can be null</param>
        /// <returns>a new program, or <c>null</c></returns>
        public static ModuleParser.ProgramRuleContext parseProgram(string toParse, Errors errors, ICollection<HiddenData> hiddenDataCollection = null)
        {
            ICharStream input = new AntlrInputStream(toParse);
            FourqlLexer lexer = new FourqlLexer(input);
            lexer.AddErrorListener(new LexerErrorListener(errors));
            ITokenStream tokens = new CommonTokenStream(lexer);

            ModuleParser parser = new ModuleParser(tokens);
            parser.AddErrorListener(new ErrorListener(errors));
            if (null != hiddenDataCollection)
            {
                // Comments are gathered by a separate lexer pass over the same text, so the
                // parser's token stream is left untouched. This pass runs before programRule, so
                // the collection is filled even when parsing fails.
                writeComments(toParse, hiddenDataCollection);
            }
            return parser.programRule();
        }

        /// <summary>
        /// Collects all hidden tokens (comments...) of the given string.
        /// </summary>
        /// <param name="toParse">string to scan</param>
        /// <param name="hiddenDataCollection">collection where the hidden data are added</param>
        private static void writeComments(string toParse, ICollection<HiddenData> hiddenDataCollection)
        {
            // This lexer has no listener from errors attached, so its lexing errors are not added
            // to errors. The first lexer reports the same errors when programRule runs.
            ICharStream input = new AntlrInputStream(toParse);
            FourqlLexer lexer = new FourqlLexer(input);
            CommonTokenStream tokens = new CommonTokenStream(lexer, Lexer.Hidden);
            // Fill lexes the whole input at once. The buffer then holds tokens of every channel,
            // not only hidden ones.
            tokens.Fill();
            // Guards the range below, whose stop index would be -1 for an empty buffer.
            if (0 == tokens.Size)
            {
                return;
            }
            foreach (IToken token in tokens.GetTokens(0, tokens.Size - 1))
            {
                // Only hidden-channel tokens are kept. The flag marks which of them are COMMENT
                // tokens, as opposed to other hidden tokens.
                if (Lexer.Hidden == token.Channel)
                {
                    hiddenDataCollection.Add(new HiddenData(token, FourqlLexer.COMMENT == token.Type));
                }
            }
        }

        /// <summary>
        /// Converts given program to fourml Program structure.
        /// </summary>
        /// <param name="program">program antlr structure (result from parseProgram function)</param>
        /// <returns>new probably semantically incorrect program</returns>
        public static Program toProgram(ModuleParser.ProgramRuleContext program)
        {
            // The converter does not run semantic checks; call checkProgram on the result.
            return program.Accept(new ProgramConverter());
        }

        /// <summary>
        /// Checks given Program structure.
        /// </summary>
        /// <param name="program">fourml program</param>
        public static void checkProgram(Program program)
        {
            new ProgramAnalysis().run(program.Modules);
        }

        /// <summary>
        /// Converts the given file to a single <see cref="String"/>.
        /// </summary>
        /// <param name="file">path to the file</param>
        /// <returns><seealso cref="String"/> representation of the file content</returns>
        public static string AsFile(string file)
        {
            StringBuilder output = new StringBuilder();
            using (StreamReader reader = new StreamReader(file))
            {
                string line;
                // ReadLine strips each line terminator and AppendLine adds Environment.NewLine.
                // Line endings are therefore normalised and a non-empty result always ends with a
                // newline, e.g. "a\r\nb" becomes "a\nb\n" where the newline is "\n".
                while ((line = reader.ReadLine()) != null)
                {
                    output.AppendLine(line);
                }
            }
            return output.ToString();
        }

        /// <summary>
        /// Simple storage class for errors that might occur while parsing.
        /// </summary>
        public class Errors
        {
            /// <summary>
            /// Filled by LexerErrorListener; the symbol is the offending character code.
            /// </summary>
            public ICollection<Error<int>> LexerErrors { get; set; }
            /// <summary>
            /// Filled by ErrorListener; the symbol is the offending token.
            /// </summary>
            public ICollection<Error<IToken>> ParserErrors { get; set; }

            public Errors()
            {
                LexerErrors = new List<Error<int>>();
                ParserErrors = new List<Error<IToken>>();
            }

            /// <summary>
            /// Returns number of errors incurred while parsing.
            /// </summary>
            /// <returns>number of errors</returns>
            public int ErrorCount
            {
                get { return LexerErrors.Count + ParserErrors.Count; }
            }

            /// <summary>
            /// Appends all error logs to a new string and returns it.
            /// </summary>
            /// <returns>all errors in a string</returns>
            public override string ToString()
            {
                StringBuilder result = new StringBuilder("Expression parser errors: ");
                int counter = 0;
                // The total is written first, then lexer errors, then parser errors. One counter
                // starting at 0 numbers both lists: with 2 lexer errors and 1 parser error the
                // entries read 0. Lexer, 1. Lexer, 2. Parser.
                result.Append(ErrorCount);
                foreach (Error<int> error in LexerErrors)
                {
                    result.Append(string.Format("\n{0}. Lexer", counter++));
                    result.Append(error);
                }
                foreach (Error<IToken> error in ParserErrors)
                {
                    result.Append(string.Format("\n{0}. Parser", counter++));
                    result.Append(error);
                }
                return result.ToString();
            }
        }

        /// <summary>
        /// Stores information about an error that occurred while parsing in a simple data structure.
        /// </summary>
        /// <typeparam name="T">symbol type</typeparam>
        public class Error<T>
        {
            public T OffendingSymbol { get; set; }
            public int Line { get; set; }
            public int Column { get; set; }
            public string Message { get; set; }
            public RecognitionException Exception { get; set; }

            public override string ToString()
            {
                return string.Format("Error=[\n  @Symbol={0}\n  @Line={1}\n  @Column={2}\n  @Message={3}\n  @Exception={4}\n]", 
                    OffendingSymbol, Line, Column, Message, Exception);
            }
        }

        /// <summary>
        /// Parser error listener.
        /// </summary>
        private class ErrorListener : IAntlrErrorListener<IToken>
        {
            public Errors Errors { get; set; }

            public ErrorListener(Errors errors)
            {
                Errors = errors;
            }

            /// <summary>
            /// This function is invoked when an parser error occurs.
            /// </summary>
            public void SyntaxError(IRecognizer recognizer, IToken offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e)
            {
                // A null Errors means the caller asked not to collect errors, so the error is
                // dropped.
                if (null != Errors)
                {
                    Errors.ParserErrors.Add(new Error<IToken>
                    {
                        OffendingSymbol = offendingSymbol,
                        Line = line,
                        Column = charPositionInLine,
                        Message = msg,
                        Exception = e
                    });
                }
            }
        }
        /// <summary>
        /// Lexer error listener.
        /// </summary>
        private class LexerErrorListener : IAntlrErrorListener<int>
        {
            public Errors Errors { get; set; }

            public LexerErrorListener(Errors errors)
            {
                Errors = errors;
            }

            /// <summary>
            /// This function is invoked when an lexer error occurs.
            /// </summary>
            public void SyntaxError(IRecognizer recognizer, int offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e)
            {
                // A null Errors means the caller asked not to collect errors, so the error is
                // dropped.
                if (null != Errors)
                {
                    Errors.LexerErrors.Add(new Error<int>
                    {
                        OffendingSymbol = offendingSymbol,
                        Line = line,
                        Column = charPositionInLine,
                        Message = msg,
                        Exception = e
                    });
                }
            }
        }
    }
}
