/*
 * Builds year-spec report rows and checks employee year-spec records against month-spec title
 * limits. BuildYearSpecReport collects the ids of active month-spec titles and passes them, with
 * the employee numbers and month range, to BuildYearSpecStandardFormats. EnsurePagingData and
 * EnsureFilter make sure there is a paging object whose filter limits station employee numbers to
 * those from GetValidEmpNoWithLastHr. ValidateAndCopySpecProperties checks a record's status code
 * and hire year, then reads 31 period-hour properties by reflection and range-checks each through
 * ValidateMonthValue.
 */
using Dalnoro.Business.Shared.Components;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.Resources;
using MD.PersianDateTime;
using System;
using LinqKit;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Reflection;
using Dalnoro.ServiceShared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    /// <summary>
    /// <see cref="NewBaseComponent"/>
    /// </summary>
    public partial class NewDalnoroEmployeeComponent : NewBaseComponent
    {
        #region YearSpec

        internal List<NewEmpYearSpecStandardFormat> BuildYearSpecReport(List<long> empNoDataToSeparate, PersianDateTime monthStartDate, PersianDateTime monthEndDate)
        {

            var monthSpecTitleComponent = NewComponentMapper.MonthSpecTitleComponent(_appSettings, _serverUrl, _login);
            // Only the filter is set on this default paged model, so paging values come from
            // ModelCreator's defaults.
            var monthSpecTitleFilterPaging = ModelCreator.PagedModel<MonthSpecTitleFilter, MonthSpecTitleSortEnumeration>();
            var monthSpecTitleFilter = ModelCreator.MonthSpecTitleFilter();
            monthSpecTitleFilter.ActiveTitle = true;
            monthSpecTitleFilterPaging.Filter = monthSpecTitleFilter;
            var monthSpecTitleServiceResult = monthSpecTitleComponent.GetMonthSpecTitles(monthSpecTitleFilterPaging);
            // Title ids keep the order in which GetMonthSpecTitles returns them.
            var listOfTitleIds = monthSpecTitleServiceResult.Select(d => d.Id).ToList();
            return BuildYearSpecStandardFormats(empNoDataToSeparate, listOfTitleIds, monthStartDate, monthEndDate);
        }

        private PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration> EnsurePagingData(PagingData<EmpYearSpecFilter, EmpYearSpecSortEnumeration> empYearSpecFilter)
        {
            // A supplied paging object is changed in place and returned, so the caller's instance
            // gets the restricted filter. A null one is replaced by a new default model.
            if (empYearSpecFilter != null)
            {
                empYearSpecFilter.Filter = EnsureFilter(empYearSpecFilter.Filter);
                return empYearSpecFilter;
            }

            var res = ModelCreator.PagedModel<EmpYearSpecFilter, EmpYearSpecSortEnumeration>();
            res.Filter = EnsureFilter(res.Filter);
            return res;
        }

        private EmpYearSpecFilter EnsureFilter(EmpYearSpecFilter empYearSpecFilter)
        {
            var res = empYearSpecFilter ?? ModelCreator.EmpYearSpecFilter();

            var empNoStation = GetValidEmpNoWithLastHr();

            // A caller list is cut down to valid numbers. For example, [5, 7] with valid numbers
            // [7, 9] gives [7]. A null or empty list is replaced by all valid numbers.
            res.EmpNoStation = CollectionHelper.IsCollectionNotNullOrEmpty(res.EmpNoStation) ? res.EmpNoStation.Intersect(empNoStation).ToList() : empNoStation;

            return res;
        }

        private static void ValidateAndCopySpecProperties(NewEmpYearSpec ahtResult, NewMonthSpecTitle monthSpecTitle, PropertyInfo[] getPropertyInfoArray)
        {
            var throwError = new StringBuilder();
            var listOfError = new List<OperationResultStatus>();
            // A missing record fails at once, before any other check runs.
            if (ahtResult == null)
            {
                throw GeneralExtensions.ServiceExceptionCreator(OperationResultStatus.EmployeeNoNotExist);
            }
            // Together with the next check, only status codes 12 through 39 pass. For example, 11
            // and 40 fail, while 12 and 39 pass. Both failures add the same status.
            if (ahtResult.Emp_Status_No <= 11)
            {
                listOfError.Add(OperationResultStatus.EmploymentStatusCodeOfEmployeeNumberIsNotValid);
            }
            if (ahtResult.Emp_Status_No > 39)
            {
                listOfError.Add(OperationResultStatus.EmploymentStatusCodeOfEmployeeNumberIsNotValid);
            }
            // Hire_Rel_Date is compared with the current Persian calendar year, so it is treated
            // as a year value.
            short date = ahtResult.Hire_Rel_Date;
            if (date > MD.PersianDateTime.PersianDateTime.Now.Year)
            {
                listOfError.Add(OperationResultStatus.HireRelDateOfEmployeeNumberIsGreateThanNow);
            }
            // Status and date errors are gathered first, then thrown together in one exception
            // whose message names the employee number.
            if (listOfError.Count > 0)
            {
                throwError.Append(
                    string.Format(LanguageResources.FollowingMessageRaisesInProccesForEmployeeNumber,
                        (object)ahtResult.Emp_No));
                throw new InputParameterValidationException(listOfError.ToArray(), throwError.ToString());
            }
            // The loop runs for indexes 0 to 30, which is 31 values. First throws if no property
            // matches a generated name for this title.
            for (int monthNumber = 0; monthNumber <= 30; monthNumber++)
            {
                var propertyInfo = getPropertyInfoArray.First(n => n.Name == PeriodHoursPropertyGenerator.Generate(monthSpecTitle.TitleKos, monthNumber));
                // Convert.ToInt32 turns a null property value into 0, and that 0 is then
                // range-checked.
                ValidateMonthValue(monthSpecTitle, Convert.ToInt32(propertyInfo.GetValue(ahtResult)));
            }
        }

        private static void PrepareSpec(NewEmpYearSpec ahtResult)
        {
        }

        private static void FinalizeSpec(NewEmpYearSpec ahtResult)
        {
        }

        private static void ValidateMonthValue(NewMonthSpecTitle monthSpecTitle, int value)
        {
            // With an inclusive range where MinValue is 0 and MaxValue is 10, both 0 and 10 pass.
            // With an exclusive range, only 1 to 9 pass.
            if (monthSpecTitle.IsInclusiveRange)
            {
                if (!(value >= monthSpecTitle.MinValue && value <= monthSpecTitle.MaxValue))
                {
                    throw GeneralExtensions.ServiceExceptionCreator(OperationResultStatus.MonthValueIsOutOfRange,
                        string.Format(LanguageResources.MonthValueIsOutOfRange, monthSpecTitle.TitleKos, value, monthSpecTitle.MinValue, monthSpecTitle.MaxValue));
                }
            }
            else if (!(value > monthSpecTitle.MinValue && value < monthSpecTitle.MaxValue))
            {
                throw GeneralExtensions.ServiceExceptionCreator(OperationResultStatus.MonthValueIsOutOfRange,
                    string.Format(LanguageResources.MonthValueIsOutOfRange, monthSpecTitle.TitleKos, value, monthSpecTitle.MinValue, monthSpecTitle.MaxValue));
            }
        }

        /// <summary>
        /// Holds a date, a group number and an optional database id. DatabaseId is nullable, so an
        /// item can exist without a stored id.
        /// </summary>
        private sealed class GroupChangeItem
        {
            private int date;
            private short grpNo;
            private int? databaseId;

            public int Date
            {
                get { return date; }
                set { date = value; }
            }

            public short Grp_No
            {
                get { return grpNo; }
                set { grpNo = value; }
            }

            public int? DatabaseId
            {
                get { return databaseId; }
                set { databaseId = value; }
            }
        }

        #endregion
    }
}
