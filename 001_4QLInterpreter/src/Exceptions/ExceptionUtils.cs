/*
 * Extension that flattens an exception chain into one message: the outer message, then each inner
 * message on a new line after "Reason: ". For example, outer A with inner B gives A, a line break,
 * then Reason: B.
 */
using System;
using System.Text;

namespace FourQLInterpreter.Exceptions
{
    public static class ExceptionUtils
    {
        public static string GetMessagesWithInners(this Exception exception)
        {
            var messages = new StringBuilder(exception.Message);

            var innerEx = exception.InnerException;
            while (innerEx != null)
            {
                messages.Append("\nReason: ");
                messages.Append(innerEx.Message);
                innerEx = innerEx.InnerException;
            }

            return messages.ToString();
        }

    }
}
