/*
 * Exception for query and program parsing failures, built either from the parser's error list or
 * by wrapping another exception.
 */
using System.Collections.Generic;
using System.Text;
using Antlr4.Runtime;
using FourqlParser.Parsers;

namespace FourQLInterpreter.Exceptions
{
    public class ParsingException : FourqlException
    {
        private ICollection<ParserDispatcher.Error<IToken>> _errors;

        public ParsingException(ICollection<ParserDispatcher.Error<IToken>> collection) : base(PrintErrors(collection))
        {
            this._errors = collection;
        }


        /// <summary>
        /// Keeps the cause chain for messages but stores no parser error list, so _errors stays
        /// null.
        /// </summary>
        public ParsingException(string message, System.Exception e) : base(message, e)
        {

        }

        /// <summary>
        /// Joins the error messages one per line, with a line break after the last as well.
        /// </summary>
        private static string PrintErrors(ICollection<ParserDispatcher.Error<IToken>> errors)
        {
            var builder = new StringBuilder();
            foreach (var error in errors)
            {
                builder.AppendLine(error.Message);
            }
            return builder.ToString();
        }


    }

}
