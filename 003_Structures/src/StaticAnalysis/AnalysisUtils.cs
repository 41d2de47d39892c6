using System.Collections.Generic;
using FourqlParser.Structures;

namespace FourqlParser.StaticAnalysis
{
    /// <summary>
    /// Stores constants and utilities for purposes of static program analysis.
    /// </summary>
    public class AnalysisUtils
    {
        /// <summary>
        /// Pushes an error to the given list of errors. If given list is null, an exception is thrown.
        /// </summary>
        /// <param name="errorSource">error source, must not be null</param>
        /// <param name="message">error message, must not be null</param>
        /// <param name="errors">list where to push the error</param>
        /// <exception cref="System.Exception"></exception>
        public static void pushError(IOutputSource errorSource, string message, ICollection<InvalidDefinition> errors)
        {
            // A null list means fail fast: only the message is thrown, and errorSource is lost.
            // Otherwise the error is collected and the caller can carry on.
            if (null == errors)
            {
                throw new System.Exception(message);
            }
            errors.Add(new InvalidDefinition
            {
                ErrorSource = errorSource,
                Message = message
            });
        }
    }
}
