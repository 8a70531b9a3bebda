/*
 * Turns hourly work calculations into presence record text, narrows an employee filter down to the
 * employees the caller may access, and checks data file entities before use. The builder reads
 * each employee's final interval report and joins the presence records from the repository into
 * one string. The filter helpers fill a paging object with a filter whose employee list is cut
 * down by an employee lookup. Each validator runs its checks in order and stops at the first
 * failure. A flag decides whether that failure throws an exception or comes back as a status code.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.ServiceShared.HelperAndUtilities;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using LinqKit;
using Dalnoro.Data;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDataFileComponent : NewBaseComponent
    {
        /// <summary>
        /// Records are appended back to back, so any separator between them must come from
        /// ToRecordStringForPresence; an empty list gives an empty string.
        /// </summary>
        internal string BuildDataFileContent(List<NewCalculationHourlyEmployeeWorkData> data)
        {
            var stringBuilder = new StringBuilder();
            foreach (var singleEmployeeMonthlyHourlyData in data)
            {
                // Only the last entry of Months is reported; Last() throws
                // InvalidOperationException when Months is empty.
                var monthOfInterval = singleEmployeeMonthlyHourlyData.Months.Last();
                var employeeHourlyData = singleEmployeeMonthlyHourlyData.GetFinalIntervalHourlyReport(monthOfInterval);
                // A report whose Month is zero or below adds nothing for that employee.
                if (employeeHourlyData.Month > 0)
                {
                    // Entries flagged IsInputeNeeded produce no record.
                    foreach (var dataFileInfo in employeeHourlyData.DataFileInfos.Where(a => !a.IsInputeNeeded).ToList())
                    {
                        stringBuilder.Append(dataFileRepository.ToRecordStringForPresence(dataFileInfo.PersianYearMonth, singleEmployeeMonthlyHourlyData.PersonnelNumber, dataFileInfo.NumberOfUnpresenceOrOfficialMission, dataFileInfo.IsVacation));
                    }
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// A non-null argument is changed in place and the same instance is returned, so the caller
        /// sees the new filter on its own object; null gets a new paging object.
        /// </summary>
        private PagingData<DataFileFilter, DataFileSortEnumeration> PopulatePagingEmployeeFilters(PagingData<DataFileFilter, DataFileSortEnumeration> dataFileResult, bool isBackendRequest)
        {
            if (dataFileResult != null)
            {
                dataFileResult.CopyFrom(BuildEmployeeFilter(dataFileResult.Data(), isBackendRequest));
                return dataFileResult;
            }
            var result = new PagingData<DataFileFilter, DataFileSortEnumeration>();
            result.CopyFrom(BuildEmployeeFilter(null, isBackendRequest));
            return result;
        }

        /// <summary>
        /// The predicate 1 &gt; 0 is always true, so neither source is narrowed by it. Backend
        /// requests take every employee from Lookup, while other requests take only the current
        /// user's cached employees. Requested IDs {5, 7, 9} with accessible {7, 9, 11} give {7, 9}.
        /// Intersect also drops duplicate IDs. A null or empty request list is replaced by all
        /// accessible employees.
        /// </summary>
        private DataFileFilter BuildEmployeeFilter(DataFileFilter dataFileFilter, bool isBackendRequest)
        {
            var data = dataFileFilter ?? new DataFileFilter();
            var dalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(User, Repositories, Lookups);
            List<long> allAccessableEmployee;
            if (isBackendRequest)
            {
                allAccessableEmployee= dalnoroEmployeeComponent.Lookup(row=>1>0).Select(e => e.EmployeeID).ToList();
            }
            else
            {
                allAccessableEmployee = dalnoroEmployeeComponent.ListCurrentUserEmployeeCaches(row => 1 > 0).Select(e => e.EmployeeID).ToList();
            }
            data.EmployeesID = CollectionHelper.IsCollectionNotNullOrEmpty(data.EmployeesID)
                ? data.EmployeesID.Intersect(allAccessableEmployee).ToList()
                : allAccessableEmployee;
            return data;
        }

        /// <summary>
        /// Checks run as null entity, EmployeeId, Year, Month, PersonnelNumber, and the first
        /// failure decides the result. Successfull is returned only when every check passes.
        /// </summary>
        private static OperationResultStatus ValidateDataFile(NewDataFile matchedDevice,
            bool throwException)
        {
            // Each else binds to the inner if, so for a null entity the throwException flag picks
            // between throwing and returning the status.
            if (matchedDevice == null)
                if (throwException)
                    throw new OperationFailedExcepion(OperationResultStatus.CardNotRecognizingOrNull);
                else
                    return OperationResultStatus.CardNotRecognizingOrNull;
            if (matchedDevice.EmployeeId <= 0)
                if (throwException)
                    throw new OperationFailedExcepion(OperationResultStatus.EmployeeNotFound, string.Format(Resources.InvalidEmployeeId, (object)matchedDevice.EmployeeId));
                else
                    return OperationResultStatus.EmployeeNotFound;
            string yearMessage;
            // The bounds 1385 and 1499 are passed to IsBetween and also shown in the exception
            // message.
            if (!matchedDevice.Year.IsBetween(1385, 1499))
            {
                if (throwException)
                {
                    var culture = CultureInfo.CurrentCulture;
                    var format = Resources.ValueOutOfRange;
                    object[] parameters =
                    {
                        @"Time",
                        1385.ToString(),
                        1499.ToString(),
                        matchedDevice.Year.ToString()
                    };
                    yearMessage = culture.SafeFormat(format, parameters);
                    throw new OperationFailedExcepion(OperationResultStatus.DateValidationFailed, yearMessage);
                }

                return OperationResultStatus.DateValidationFailed;
            }

            string monthMessage;
            if (!matchedDevice.Month.IsBetween(1, 12))
            {
                if (throwException)
                {
                    var culture = CultureInfo.CurrentCulture;
                    var format = Resources.ValueOutOfRange;
                    object[] parameters =
                    {
                        @"Time",
                        1.ToString(),
                        12.ToString(),
                        matchedDevice.Year.ToString()
                    };
                    monthMessage = culture.SafeFormat(format, parameters);
                    throw new OperationFailedExcepion(OperationResultStatus.DateValidationFailed, monthMessage);
                }

                return OperationResultStatus.DateValidationFailed;
            }

            // A missing PersonnelNumber passes; only a present value of zero or less fails.
            if (matchedDevice.PersonnelNumber.HasValue)
            {
                if (matchedDevice.PersonnelNumber.Value <= 0)
                {
                    if (throwException)
                        throw new OperationFailedExcepion(OperationResultStatus.EmployeeNotFound, string.Format(Resources.InvalidEmployeeId, (object)matchedDevice.EmployeeId));
                    return OperationResultStatus.EmployeeNotFound;
                }
            }

            return OperationResultStatus.Successfull;
        }

        /// <summary>
        /// Fails when CardNumberId equals none of the listed enumeration values. All returns true
        /// on an empty array, so an empty cardNumberToCheck always fails.
        /// </summary>
        private static OperationResultStatus ValidateCardNumbersInRange(NewDataFile matchedDevice,
            CardNumberEnumeration[] cardNumberToCheck,
            bool throwException)
        {
            if (cardNumberToCheck.All(c => matchedDevice.CardNumberId != (int)c))
            {
                if (throwException)
                    throw new OperationFailedExcepion(OperationResultStatus.CardMatchingFailed);
                return OperationResultStatus.CardMatchingFailed;
            }

            return OperationResultStatus.Successfull;
        }

        /// <summary>
        /// Same rule as the range check: at least one listed value must equal CardNumberId, and an
        /// empty array always fails.
        /// </summary>
        private static OperationResultStatus ValidateCardNumbersFormat(NewDataFile matchedDevice,
            CardNumberEnumeration[] cardNumberToCheck,
            bool throwException)
        {
            if (cardNumberToCheck.All(c => matchedDevice.CardNumberId != (int)c))
            {
                if (throwException)
                    throw new OperationFailedExcepion(OperationResultStatus.CardMatchingFailed);
                return OperationResultStatus.CardMatchingFailed;
            }

            return OperationResultStatus.Successfull;
        }
    }
}
