using System;
using System.Text;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities
{
    public static class ExceptionHelper
    {
        public static DalnoroException CreateDalnoroException(OperationResultStatus status, params object[] args)
        {
            return new DalnoroException(status, args);
        }

        /// <summary>
        /// The message of the exception followed by those of its inner exceptions, one a line.
        /// </summary>
        public static string GetExceptionMessage(this Exception exception)
        {
            var message = new StringBuilder();
            for (var current = exception; current != null; current = current.InnerException)
                message.AppendLine(current.Message);
            return message.ToString().TrimEnd();
        }

        /// <summary>
        /// True for a value that holds something: neither null nor a database null.
        /// </summary>
        public static bool IsNotDbNull(this object value)
        {
            return value != null && !(value is DBNull);
        }
    }
}
