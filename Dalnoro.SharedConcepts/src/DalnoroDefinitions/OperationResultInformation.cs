/*
 * Collects operation status codes, with an optional message and object type name, into a
 * serializable result and renders them as text. GetFullErrorMessage builds on GetStatusMessage,
 * which builds on GetStatusMessageSepratly, so every rendering keeps the order of the Errors list.
 * Errors is a public field, so callers can change it directly as well as through AddError.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Dalnoro.SharedConcepts.DalnoroDefinitions
{
    [DataContract]
    public class OperationResultInformation
    {
        [DataMember] public List<OperationResultStatus> Errors = new List<OperationResultStatus>();
        [DataMember] public string ErrorMessage { get; set; }
        [DataMember] public string ObjectTypeName { get; set; }

        public void AddError(OperationResultStatus result) => Errors.Add(result);
        public OperationResultStatus[] GetErrors() => Errors.ToArray();

        /// <summary>True when there are statuses and every one of them is the given status.</summary>
        public bool ContainsOnly(OperationResultStatus status) => Errors.Count > 0 && Errors.All(e => e == status);

        /// <summary>
        /// Yields one string per status, in list order, from each status's ToString; an empty list
        /// gives an empty array.
        /// </summary>
        public string[] GetStatusMessageSepratly()
        {
            var lst = new List<string>();

            foreach (var item in Errors)
                lst.Add($"{item.ToString()}");

            return lst.ToArray();
        }

        public string GetStatusMessage()
        {
            var splitedStatus = GetStatusMessageSepratly();
            var sb = new System.Text.StringBuilder();
            foreach (var msg in splitedStatus)
                sb.AppendLine(msg);
            return sb.ToString();
        }

        /// <summary>
        /// Status lines come first, then ErrorMessage and ObjectTypeName, each only when non-empty.
        /// GetStatusMessage already ends in a newline, so AppendLine leaves a blank line after the
        /// statuses. With no statuses and no texts, the result is a single newline.
        /// </summary>
        public string GetFullErrorMessage()
        {
            var exceptionMessage = new System.Text.StringBuilder();
            exceptionMessage.AppendLine(GetStatusMessage());

            if (!string.IsNullOrEmpty(ErrorMessage)) exceptionMessage.AppendLine(ErrorMessage);
            if (!string.IsNullOrEmpty(ObjectTypeName)) exceptionMessage.AppendLine(ObjectTypeName);

            return exceptionMessage.ToString();
        }
    }
}
