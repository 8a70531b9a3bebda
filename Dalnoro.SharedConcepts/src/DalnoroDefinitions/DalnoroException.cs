using System;
using System.Linq;
using System.Text.RegularExpressions;
using Dalnoro.SharedConcepts.Resources;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    /// <summary>
    /// The business layer's exception: an operation status (OperationResult) with the values that
    /// describe the failure. Its message is the status's text, filled with those values where the
    /// text has places for them, else followed by them; an exception among the values becomes the
    /// inner exception.
    /// </summary>
    [Serializable]
    public class DalnoroException : Exception
    {
        public DalnoroException(string message)
            : base(message)
        {
            OperationResult = new OperationResultInformation { ErrorMessage = message };
        }

        public DalnoroException(OperationResultStatus status, params object[] args)
            : base(BuildMessage(status, args), args?.OfType<Exception>().FirstOrDefault())
        {
            OperationResult = new OperationResultInformation { ErrorMessage = Message };
            OperationResult.AddError(status);
        }

        public OperationResultInformation OperationResult { get; private set; }

        public static DalnoroException DalnoroInstance(OperationResultStatus status, params object[] args)
        {
            return new DalnoroException(status, args);
        }

        private static string BuildMessage(OperationResultStatus status, object[] args)
        {
            var message = ErrorMessageResourcesHelper.GetMessageFromResource(status);
            if (args == null || args.Length == 0)
                return message;

            var values = args.Select(a => a is Exception ? ((Exception)a).Message : Convert.ToString(a)).ToArray();
            var places = Regex.Matches(message, @"\{(\d+)\}").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToList();
            if (places.Count > 0 && places.Max() < values.Length)
                return string.Format(message, values);

            return message + ": " + string.Join(" / ", values);
        }
    }
}
