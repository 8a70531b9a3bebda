/*
 * Builds text reports from the last calculated day of each employee's work data, loads stored
 * data-file records within a date range, and checks single data-file records against fixed limits.
 * The two report builders share one pattern: take each employee's last calculation date, skip that
 * day unless its work-policy minutes reach a threshold read from embedded data, then append one
 * concatenated record per data-file entry with a given card number. The validators run their
 * checks in order and stop at the first failure, either returning a status code or throwing
 * BusinessExceptions, depending on the caller's flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Data;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using MD.PersianDateTime;
using Singletons;
using OperationResultStatus = Dalnoro.SharedConcepts.DalnoroDefinitions.OperationResultStatus;
using CardNumberEnumeration = Dalnoro.SharedConcepts.DalnoroDefinitions.CardNumberEnumeration;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class DataFileComponent : BaseComponent
    {
        /// <summary>
        /// Records are appended back to back with no separator, so each field's own formatting
        /// decides where one record ends. An empty employee list gives an empty string.
        /// </summary>
        internal string BuildEmployeeDataFileReport(List<CalculationEmployeeWorkData> employees)
        {
            var sb = new StringBuilder();

            foreach (var employee in employees)
            {
                // Last throws on an empty sequence, so every employee passed in needs at least one
                // calculation date.
                var lastDateInCalc = employee.CalculationDates.Last();
                var dayInfo = employee.DayInformations[lastDateInCalc];

                // Only the final calculation day is tested and reported; earlier dates are not
                // read here.
                if (dayInfo.WorkPolicyMinutes >= EmbeddedDataReader.ReadInt32(78488))
                {
                    var dataFiles = dayInfo.DataFileInformations
                        .Where(r => r.CardNumber == CardNumberEnumeration.CardNumber4).ToList();
                    foreach (var dataFile in dataFiles)
                    {
                        sb.Append(string.Concat(dataFile.CardRecord, employee.PersonnelCode,
                            dataFile.NewETime, dataFile.OldETime));
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Works like BuildEmployeeDataFileReport for hourly staff, but uses its own embedded
        /// threshold and card number 5 instead of 4.
        /// </summary>
        internal string BuildHourlyEmployeeDataFileReport(List<CalculationHourlyEmployeeWorkData> employees)
        {
            var sb = new StringBuilder();

            foreach (var employee in employees)
            {
                var lastDateInCalc = employee.CalculationDates.Last();
                var dayInfo = employee.DayInformations[lastDateInCalc];

                if (dayInfo.WorkPolicyMinutes >= EmbeddedDataReader.ReadInt32(78492))
                {
                    var dataFiles = dayInfo.DataFileInformations.Where(r => r.CardNumber == CardNumberEnumeration.CardNumber5)
                        .ToList();
                    foreach (var dataFile in dataFiles)
                    {
                        sb.Append(string.Concat(dataFile.CardRecord, employee.PersonnelCode, dataFile.NewETime,
                            dataFile.OldETime));
                    }
                }
            }

            return sb.ToString();
        }

        internal List<DataFile> GetDataFilesByDateRange(List<int> allowedIds, PersianDateTime fromDate, PersianDateTime toDate)
        {
            // Both dates are turned into their integer short-date form so they can be compared
            // directly with the stored integer Date column.
            var from = fromDate.ToShortDateInt();
            var to = toDate.ToShortDateInt();
            // Both bounds are inclusive, so a record dated exactly fromDate or toDate is kept.
            // Records whose BaseIDCard is not in allowedIds are dropped, and an empty allowedIds
            // list returns nothing.
            return DataAccess.DataFiles.Where(r => allowedIds.Contains(r.BaseIDCard) && r.Date >= from && r.Date <= to)
                .ToList();
        }

        #region Validation and Exception Zone

        /// <summary>
        /// Checks run in this order: null record, Date, BaseIDCard, Time, OldETime, then the daily
        /// scan count, and the first failure wins. With throwsException false each failure returns
        /// its own status code; with it true the same failure throws BusinessExceptions instead.
        /// </summary>
        private static OperationResultStatus ValidateDataFile(DataFile datafile, bool throwsException)
        {
            if (datafile == null)
            {
                if (!throwsException)
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(78720);
                throw new BusinessExceptions((OperationResultStatus)EmbeddedDataReader.ReadInt32(78724));
            }

            // Date and BaseIDCard are only checked against a lower bound read from embedded data;
            // no upper limit is applied to either.
            if (datafile.Date < EmbeddedDataReader.ReadInt32(78728))
            {
                if (!throwsException)
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(78732);
                throw new BusinessExceptions((OperationResultStatus)EmbeddedDataReader.ReadInt32(78736),
                    string.Format(InvalidValueFormat, datafile.Date));
            }

            if (datafile.BaseIDCard < EmbeddedDataReader.ReadInt32(78740))
            {
                if (!throwsException)
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(78744);
                throw new BusinessExceptions((OperationResultStatus)EmbeddedDataReader.ReadInt32(78748),
                    string.Format(InvalidValueFormat, datafile.BaseIDCard));
            }

            // Time.IsValid gets a lower and an upper limit from embedded data. When throwing, the
            // message parameters hold the field name, two more embedded values and the rejected
            // time.
            if (!Time.IsValid(datafile.Time, EmbeddedDataReader.ReadInt32(78752), EmbeddedDataReader.ReadInt32(78756)))
            {
                if (!throwsException)
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(78760);
                var culture = UserSettings.LanguageCulture;
                var currentUiLang = UserSettings.CurrentLanguage;
                var parameters = new object[4];
                parameters[0] = "Time";
                parameters[1] = Convert.ToString(EmbeddedDataReader.ReadInt32(78776));
                parameters[2] = Convert.ToString(EmbeddedDataReader.ReadInt32(78784));
                parameters[3] = Convert.ToString(datafile.Time);
                var message = string.Format(culture, currentUiLang, parameters);
                throw new BusinessExceptions((OperationResultStatus)EmbeddedDataReader.ReadInt32(78792), message);
            }
            // OldETime gets the same kind of check as Time, with its own limits and status codes.
            if (!Time.IsValid(datafile.OldETime, EmbeddedDataReader.ReadInt32(78796), EmbeddedDataReader.ReadInt32(78800)))
            {
                if (!throwsException)
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(78804);
                var culture = UserSettings.LanguageCulture;
                var currentUiLang = UserSettings.CurrentLanguage;
                var parameters = new object[4];
                parameters[0] = "Time";
                parameters[1] = Convert.ToString(EmbeddedDataReader.ReadInt32(78820));
                parameters[2] = Convert.ToString(EmbeddedDataReader.ReadInt32(78828));
                parameters[3] = Convert.ToString(datafile.OldETime);
                var message = string.Format(culture, currentUiLang, parameters);
                throw new BusinessExceptions((OperationResultStatus)EmbeddedDataReader.ReadInt32(78836), message);
            }

            var count = datafile.ScanningCountPerDay;
            // A count above the embedded maximum returns a status even when throwsException is
            // true, so this case never throws.
            if (count.HasValue)
            {
                count = datafile.ScanningCountPerDay;
                if (count.Value > EmbeddedDataReader.ReadInt32(78840))
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(78844);
            }
            count = null;

            datafile.ScanningCountPerDay = count;

            // Reaching this line means every earlier check passed.
            return (OperationResultStatus)EmbeddedDataReader.ReadInt32(78848);
        }

        /// <summary>
        /// The record passes when its card number equals any value in constraintCardValues. All
        /// over an empty array is true, so an empty array rejects every record.
        /// </summary>
        private static OperationResultStatus ValidateFirstCardNumbers(DataFile datafile, CardNumberEnumeration[] constraintCardValues, bool throwsException)
        {
            if (constraintCardValues.All(r => r != datafile.CardRecord.CardNumber))
            {
                if (!throwsException)
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(78852);
                throw new BusinessExceptions((OperationResultStatus)EmbeddedDataReader.ReadInt32(78856));
            }

            return (OperationResultStatus)EmbeddedDataReader.ReadInt32(78860);
        }

        /// <summary>
        /// Applies the same rule as ValidateFirstCardNumbers; only the returned or thrown status
        /// codes differ.
        /// </summary>
        private static OperationResultStatus ValidateSecondCardNumbers(DataFile datafile, CardNumberEnumeration[] constraintCardValues, bool throwsException)
        {
            if (constraintCardValues.All(r => r != datafile.CardRecord.CardNumber))
            {
                if (!throwsException)
                    return (OperationResultStatus)EmbeddedDataReader.ReadInt32(78864);
                throw new BusinessExceptions((OperationResultStatus)EmbeddedDataReader.ReadInt32(78868));
            }

            return (OperationResultStatus)EmbeddedDataReader.ReadInt32(78872);
        }

        #endregion
    }
}
