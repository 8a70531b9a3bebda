/*
 * Wire contract holding an employee's system-level errors, day-level errors and process flags, and
 * turning them into display text through resource helpers. Only the three arrays are DataMembers,
 * so DataContractSerializer recomputes the text properties on read rather than sending them. Error
 * text looks each OperationResultStatus up by its enum name, while flag text passes the
 * CalculationProcessFlags value itself.
 */
using System;
using System.Linq;
using System.Text;
using System.Runtime.Serialization;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.Resources;

namespace Dalnoro.SharedConcepts.Dto
{
    [Serializable]
    [DataContract]
    public partial class DtoNewCalculationErrorsAndFlags
    {
        [DataMember]
        public OperationResultStatus[] EmployeeSystemLevelErrors { get; set; }

        [DataMember]
        public CalculationProcessFlags[] Flags { get; set; }

        [DataMember]
        public DtoNewCalculationDayErrorInfo[] DaySystemLevelErrors { get; set; }

        /// <summary>
        /// Employee-level errors first, then the first day-level one; null when there is none.
        /// </summary>
        private OperationResultStatus? GetFistError()
        {
            // Employee-level errors win outright: when any exist, day-level errors are not
            // consulted even if present.
            if (EmployeeSystemLevelErrors.IsCollectionNotNullOrEmpty())
                return EmployeeSystemLevelErrors.First();
            // Only the first day entry and its first error are read, so days A{X, Y} and B{Z}
            // yield X.
            return DaySystemLevelErrors.IsCollectionNotNullOrEmpty()
                ? DaySystemLevelErrors.First().Errors.First()
                : (OperationResultStatus?)null;
        }

        /// <summary>
        /// دریافت پیغام اولین خطا
        /// </summary>
        public string GetFirstErrorMessage
        {
            get
            {
                OperationResultStatus? operationResultStatus = GetFistError();
                // Gives string.Empty rather than null when there is no error.
                return (operationResultStatus.HasValue ? ErrorMessageResourcesHelper.GetMessageFromResource(operationResultStatus.Value.ToString()) : string.Empty);
            }
        }
        /// <summary>
        /// دریافت پیغام تمامی خطا ها
        /// </summary>
        public string GetAllErrorMessages
        {
            get
            {
                StringBuilder sb = new StringBuilder("");
                // Only employee-level errors are joined; day-level errors never appear here. A
                // null or empty array gives an empty string.
                if (EmployeeSystemLevelErrors == null || EmployeeSystemLevelErrors.Count() == 0) return sb.ToString();
                foreach (var Item in EmployeeSystemLevelErrors)
                {
                    // Messages are appended with no separator, so two errors come out as their
                    // texts run together.
                    sb.Append(ErrorMessageResourcesHelper.GetMessageFromResource(Item.ToString()));
                }
                return sb.ToString();
            }
        }
        public string GetAllFlagMessages
        {
            get
            {
                StringBuilder sb = new StringBuilder("");
                if (Flags == null || Flags.Count() == 0) return sb.ToString();
                foreach (var Item in Flags)
                {
                    // Joined the same way as the error messages, with no separator between flag
                    // texts.
                    sb.Append(CalculationProcessFlagsReosurceHelper.GetMessageFromResource(Item).ToString());
                }
                return sb.ToString();
            }
        }
    }
}
