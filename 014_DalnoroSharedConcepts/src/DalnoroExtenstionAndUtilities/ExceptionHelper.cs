using System;
using System.Text;

namespace Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities
{
    public static class ExceptionHelper
    {
        /// <summary>
        /// The message of the exception followed by those of its inner exceptions, one a line, so a
        /// log row keeps the database's own reason under the wrapper's message.
        /// </summary>
        public static string GetExceptionMessage(this Exception exception)
        {
            var message = new StringBuilder();
            for (var current = exception; current != null; current = current.InnerException)
            {
                message.AppendLine(current.Message);
            }
            return message.ToString().TrimEnd();
        }
    }
}
