/*
 * Collects a calculation's error statuses and process flags, at employee level and per day, and
 * turns them into text. HasError and HasFlag test for presence. GetFirstError prefers
 * employee-level errors over day-level ones. The string properties render enum names through
 * PersianCharsToUnicode.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

// ReSharper disable once CheckNamespace
namespace Dalnoro.SharedConcepts.Dto
{
    [Serializable]
    [DataContract]
    public class DtoCalculationErrorsAndFlags
    {
        /// <summary>
        /// Leaves all three arrays null, and the readers below treat null the same as empty.
        /// </summary>
        public DtoCalculationErrorsAndFlags()
        {

        }

        [DataMember]
        public OperationResultStatus[] EmployeeSystemLevelErrors { get; set; }

        [DataMember]
        public CalculationProcessFlags[] Flags { get; set; }

        [DataMember]
        public DtoCalculationDayErrorInfo[] DaySystemLevelErrors { get; set; }

        public bool HasFlag => Flags.IsCollectionNotNullOrEmpty();

        public bool HasError => EmployeeSystemLevelErrors.IsCollectionNotNullOrEmpty() || DaySystemLevelErrors.IsCollectionNotNullOrEmpty();

        public OperationResultStatus? GetFirstError()
        {
            if (EmployeeSystemLevelErrors.IsCollectionNotNullOrEmpty())
            {
                return EmployeeSystemLevelErrors.First();
            }
            else
            {
                // Day-level errors are used only when there are no employee-level ones. The first
                // day entry's Errors must hold at least one status, or First() throws.
                return DaySystemLevelErrors.IsCollectionNotNullOrEmpty()
                    ? DaySystemLevelErrors.First().Errors.First()
                    : (OperationResultStatus?)null;
            }
        }

        public CalculationProcessFlags? GetFirstFlag()
        {
            return HasFlag ? Flags.First() : (CalculationProcessFlags?)null;
        }

        public string GetFirstErrorMessage
        {
            get
            {
                var firstError = GetFirstError();
                // The enum value's name, not its number, is converted. With no error the result is
                // an empty string rather than null.
                return firstError != null ? firstError.Value.ToString().PersianCharsToUnicode() : string.Empty;
            }
        }

        public string GetAllErrorMessages
        {
            get
            {
                var all = new StringBuilder("");
                if (EmployeeSystemLevelErrors == null)
                {
                    return all.ToString();
                }
                // Only employee-level errors are joined, with no separator, so day-level errors
                // never appear in this text.
                foreach (var item in EmployeeSystemLevelErrors)
                {
                    all.Append(item.ToString().PersianCharsToUnicode());
                }
                return all.ToString();
            }
        }

        public string GetAllFlagMessages
        {
            get
            {
                var all = new StringBuilder("");
                if (Flags == null)
                {
                    return all.ToString();
                }
                foreach (var item in Flags)
                {
                    // Each name is followed by an HTML line break, so two flags give name, <br/>,
                    // name, <br/>, with a trailing break.
                    all.Append(item.ToString().PersianCharsToUnicode() + "<br/>");
                }
                return all.ToString();
            }
        }

    }
}
