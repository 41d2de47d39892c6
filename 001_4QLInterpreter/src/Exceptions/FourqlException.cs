/*
 * Base exception for interpreter errors, offering the usual empty, message, and message-with-cause
 * constructors.
 */
using System;

namespace FourQLInterpreter.Exceptions
{
    public class FourqlException : Exception
    {
        public FourqlException() : base() { }
        public FourqlException(String message) : base(message) { }
        public FourqlException(String message, Exception cause) : base(message, cause) { }

    }

}
