/*
 * Narrows overtime query filters to employees without hourly contracts, checks an overtime entry
 * for time overlap against entries fetched for its employee number, and copies fields between
 * overtime records. ApplyEmployeeScope builds or updates the filter. When exporting to Excel it
 * scopes to all employees, and otherwise to the current user's cached employees. It then
 * intersects any requested employee ids with that list. ValidateOverTimeEntries turns each entry's
 * date, slot values and extra minutes into a start and end, and throws a validation exception on a
 * disallowed overlap.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Common;
using Dalnoro.Business.Shared.Cache;
using System.Data.SqlClient;
using System.Data;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using System.Data.Common;
using MD.PersianDateTime;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewOversComponent : NewBaseComponent
    {
        private PagingData<OverTimeFilter, OverTimeSortEnumeration> ApplyEmployeeScope(PagingData<OverTimeFilter, OverTimeSortEnumeration> pagingData, bool isForExcel)
        {
            // When paging data is supplied, its filter is scoped and the same object is returned
            // rather than a copy.
            if (pagingData != null)
            {
                pagingData.UpdateData(this.ApplyEmployeeScope(pagingData.FilteringData, isForExcel));
                return pagingData;
            }

            // With no paging data, a fresh instance is built around a filter scoped from null, so
            // the employee restriction still applies.
            var result = new PagingData<OverTimeFilter, OverTimeSortEnumeration>();
            result.UpdateData(this.ApplyEmployeeScope((OverTimeFilter)null, isForExcel));
            return result;
        }

        private OverTimeFilter ApplyEmployeeScope(OverTimeFilter filteringData, bool isForExcel)
        {
            // A null filter becomes an empty OverTimeFilter, so this method never returns null.
            var conditionData = filteringData ?? new OverTimeFilter();

            var newDalnoroEmployeeComponent = new NewDalnoroEmployeeComponent(this.ConfigParamComponent, this.DatabaseContext, this.UserContext);

            List<long> statisfiedDalnoroEmployers;
            // Excel export reads through GetData, while the other branch reads
            // ListCurrentUserEmployeeCaches. Both drop hourly-contract employees.
            if (isForExcel)
            {
                statisfiedDalnoroEmployers = newDalnoroEmployeeComponent.GetData(row => !row.IsHourlyContract)
                                                                  .Select(row => row.EmployeeId)
                                                                  .ToList();
            }
            else
            {
                statisfiedDalnoroEmployers = newDalnoroEmployeeComponent.ListCurrentUserEmployeeCaches(row => !row.IsHourlyContract)
                                                                  .Select(row => row.EmployeeId)
                                                                  .ToList();
            }

            // Requested ids {1, 2, 5} with allowed ids {2, 3, 5} give {2, 5}. A null or empty
            // request takes the whole allowed list. A request sharing no id with it leaves an
            // empty list.
            conditionData.EmployeeIdList = conditionData.EmployeeIdList.IsCollectionNotNullOrEmpty()
                                               ? conditionData.EmployeeIdList.Intersect(statisfiedDalnoroEmployers).ToList()
                                               : statisfiedDalnoroEmployers;

            return conditionData;
        }

        private void ValidateOverTimeEntries(NewOverTime record)
        {
            var idList = new List<long> { };
            idList.Add(record.Id);
            // The one-element list holds the record's own id, and EmployeeNo is passed for both of
            // the following arguments.
            List<NewOverTime> existingConflictEntity = this.GetPagingData(idList, record.EmployeeNo, record.EmployeeNo).ToList();

            if (!existingConflictEntity.Any())
            {
                return;
            }

            foreach (NewOverTime currentEntity in existingConflictEntity)
            {
                // Each bound is the date's midnight plus ten minutes per slot unit plus extra
                // minutes. For example, EndTime1 = 9 and ExtraMinute1 = 5 give 95 minutes, which
                // is 01:35 on that date.
                DateTime startDateTime = currentEntity.OverDateStandard.Date
                                                      .AddMinutes(10 * currentEntity.EndTime1)
                                                      .AddMinutes(Convert.ToDouble(currentEntity.ExtraMinute1));

                DateTime endDateTime = currentEntity.OverDateStandard.Date
                                                    .AddMinutes(10 * currentEntity.EndTime2)
                                                    .AddMinutes(Convert.ToDouble(currentEntity.ExtraMinute2));

                DateTime startRecordDateTime = record.OverDateStandard.Date
                                                     .AddMinutes(10 * record.EndTime1)
                                                     .AddMinutes(Convert.ToDouble(record.ExtraMinute1));

                // Like the other three bounds, this one starts from the Date part of
                // OverDateStandard, so any time of day stored there does not move the end of the
                // new entry.
                DateTime endRecordDateTime = record.OverDateStandard.Date
                                                   .AddMinutes(10 * record.EndTime2)
                                                   .AddMinutes(Convert.ToDouble(record.ExtraMinute2));

                // Above ConflictedAddedDay, an overlap is rejected only when the two entries'
                // AddedDay values differ. Otherwise any overlap is rejected. The loop stops at the
                // first rejected entry, because the throw leaves the method.
                if (record.AddedDay > (int)AddedDayState.ConflictedAddedDay)
                {
                    if (DalnoroDateAndTimeMethods.IsOverlapped(startDateTime, endDateTime, startRecordDateTime, endRecordDateTime))
                    {
                        if ((record.AddedDay != currentEntity.AddedDay))
                        {
                            throw new InputParameterValidationException(OperationResultStatus.InputParametersValidationError);
                        }
                    }
                }
                else
                {
                    if (DalnoroDateAndTimeMethods.IsOverlapped(startDateTime, endDateTime, startRecordDateTime, endRecordDateTime))
                    {
                        throw new InputParameterValidationException(OperationResultStatus.InputParametersValidationError);
                    }
                }
            }
        }

        /// <summary>
        /// The listed names are skipped in both steps: first target's standard date-times are
        /// written back to its original fields, then source's values overwrite target. As a result,
        /// key, employee and date fields on target keep their values.
        /// </summary>
        private static void CopyOverTimeFields(NewOverTime source, NewOverTime target)
        {
            var exceptions = new List<string>();
            exceptions.Add("AddedDay");
            exceptions.Add("Emp_No");
            exceptions.Add("Id");
            exceptions.Add("OverDate");
            exceptions.Add("OverDateStandard");
            exceptions.Add("IssueDate");

            // This is the same list object, not a copy.
            List<string> newExceptions = exceptions;
            target.WriteStandardDateTimeToOriginalFieldsWithException(newExceptions);

            target.OverWriteValuesWithExceptionList(source, newExceptions);
        }
    }
}
