/*
 * Records an employee's group membership change on a date: it inserts a new row or, when
 * overwriting is allowed and a row exists for that employee and date, updates it in place. A
 * positive Head_Id is treated as a number of Persian-calendar days. A second row dated that many
 * days later restores the time in/out type in effect on the start date. Duplicates on the date and
 * rows inside that span are rejected first. All writes and their change logs go through one
 * transaction scope, and the collected list is returned.
 */
using System;
using System.Linq;
using Dalnoro.Data;
using Dalnoro.Common;
using System.Data.Entity;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.ServiceShared;
using Dalnoro.SharedConcepts.Helpers;
using System.Collections.Generic;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using System.Transactions;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        private List<EmpGrp> GetEmployeeGroups(EmpGrp tmpEmpGrp, bool isFinalSave, bool forceToOverWriteData, bool applyTimeTaypeInterval = true)
        {
            ValidateEmployeeGroup(tmpEmpGrp, isFinalSave, applyTimeTaypeInterval);

            EmpGrp appEmpGroup = null;
            bool createMode = true;
            if (forceToOverWriteData)
            {
                // Only in overwrite mode is an existing row for the exact employee and date looked
                // up. When one is found, later branches update it instead of inserting, which is
                // why createMode flips to false.
                appEmpGroup = SearchEmpGrps(row => row.Emp_No == tmpEmpGrp.Emp_No && row.Date == tmpEmpGrp.Date, null).FirstOrDefault();
                if (appEmpGroup != null)
                {
                    createMode = false;
                }
            }
            // پیدا کردن عضویت های گروه هم پوشان ایجاد کردن واحد گروه جدید در صورت لزوم
            var empNos = new List<int>();
            empNos.Add(tmpEmpGrp.Emp_No);
            // Passing the same date as both ends fetches the memberships in effect on that date
            // for this one employee. The first of them later supplies the type to return to.
            var groups = GetEmployeeGroupsInInterval(empNos, tmpEmpGrp.Date, tmpEmpGrp.Date);

            // مشخص کردن بازه های موجود به ازای فرزند جاری تحت مدیریت
            int headId = tmpEmpGrp.Head_Id;
            if (CollectionHelper.IsCollectionNotNullOrEmpty(groups))
            {
                // A membership already starting on this date is a duplicate unless the caller
                // asked to overwrite it.
                if (groups.First().Date == tmpEmpGrp.Date && !forceToOverWriteData)
                {
                    throw new InputParameterValidationException(OperationResultStatus.HEAD_ID_MATCHES_LENGTH_ZERO);
                }
            }
            else if (headId > 0)
            {
                // A positive Head_Id needs a prior membership to revert to, so it is rejected when
                // nothing is in effect on the date.
                throw new InputParameterValidationException(OperationResultStatus.INVALID_INPUT_GROUP);
            }
            List<EmpGrp> resultEmpGrps = new List<EmpGrp>();
            List<EmpGrp> newEmpGrps = new List<EmpGrp>();
            List<EmpGrp> updatedEmpGrps = new List<EmpGrp>();

            // آماده سازی گروه جاری و دستکاری شی داخل گروه پیدا شده
            if (headId > 0)
            {
                MD.PersianDateTime.PersianDateTime persianDate = new MD.PersianDateTime.PersianDateTime(tmpEmpGrp.Date);
                // For example, a Date on day 1 of a Persian month with Head_Id 10 gives an
                // effectiveDate on day 11, where the return row is placed.
                persianDate = persianDate.AddDays(tmpEmpGrp.Head_Id);
                DateTime effectiveDate = persianDate.ToDateTime();
                if (forceToOverWriteData)
                {
                    // When overwriting, the start date itself is excluded, because the row there
                    // is the one being replaced. Any other row before effectiveDate would fall
                    // inside the temporary span, so it aborts.
                    if (SearchEmpGrps(row => row.Emp_No == tmpEmpGrp.Emp_No
                        && row.Date < effectiveDate
                        && row.Date > tmpEmpGrp.Date, null).Count() > 0)
                    // در صورت وجود حد اکثر یک واحد
                    {
                        throw new InputParameterValidationException(OperationResultStatus.ONE_OCURENCE_OF_UNIT_EXPECTED_IN_CURRENT_PERSONNEL_GROUP);
                    }
                }
                else
                {
                    // Without overwriting, a row on the start date itself also counts as a
                    // conflict.
                    if (SearchEmpGrps(row => row.Emp_No == tmpEmpGrp.Emp_No
                        && row.Date < effectiveDate
                        && row.Date >= tmpEmpGrp.Date, null).Count() > 0)
                    // در صورت وجود حد اکثر یک واحد
                    {
                        throw new InputParameterValidationException(OperationResultStatus.ONE_OCURENCE_OF_UNIT_EXPECTED_IN_CURRENT_PERSONNEL_GROUP);
                    }
                }

                if (createMode)
                {
                    var empInCurrentGroup = new EmpGrp();
                    empInCurrentGroup.Date = tmpEmpGrp.Date;
                    empInCurrentGroup.Head_Id = tmpEmpGrp.Head_Id;
                    empInCurrentGroup.Emp_No = tmpEmpGrp.Emp_No;
                    empInCurrentGroup.TimeInOutType_Id = tmpEmpGrp.TimeInOutType_Id;
                    newEmpGrps.Add(empInCurrentGroup);
                }
                else
                {
                    appEmpGroup.Date = tmpEmpGrp.Date;
                    appEmpGroup.Head_Id = tmpEmpGrp.Head_Id;
                    appEmpGroup.Emp_No = tmpEmpGrp.Emp_No;
                    appEmpGroup.TimeInOutType_Id = tmpEmpGrp.TimeInOutType_Id;
                    updatedEmpGrps.Add(appEmpGroup);
                    resultEmpGrps.Add(appEmpGroup);
                }

                var empReturnGroup = new EmpGrp();
                empReturnGroup.Date = effectiveDate;
                empReturnGroup.Head_Id = 0;
                empReturnGroup.Emp_No = tmpEmpGrp.Emp_No;
                // groups cannot be empty here, because that case with a positive Head_Id threw
                // earlier, so First() gives the type in effect before the change. Head_Id 0 marks
                // this row as the plain return.
                empReturnGroup.TimeInOutType_Id = groups.First().TimeInOutType_Id;
                newEmpGrps.Add(empReturnGroup);
                resultEmpGrps.Add(empReturnGroup);
            }
            else if (createMode)
            {
                var empInCoveredGroup = new EmpGrp();
                empInCoveredGroup.Date = tmpEmpGrp.Date;
                empInCoveredGroup.Head_Id = tmpEmpGrp.Head_Id;
                empInCoveredGroup.Emp_No = tmpEmpGrp.Emp_No;
                empInCoveredGroup.TimeInOutType_Id = tmpEmpGrp.TimeInOutType_Id;
                newEmpGrps.Add(empInCoveredGroup);
                resultEmpGrps.Add(empInCoveredGroup);
            }
            else
            {
                // Reached only when overwriting found a row for the date and Head_Id is not
                // positive. The loaded entity is changed in place and queued for update.
                appEmpGroup.Date = tmpEmpGrp.Date;
                appEmpGroup.Head_Id = tmpEmpGrp.Head_Id;
                appEmpGroup.Emp_No = tmpEmpGrp.Emp_No;
                appEmpGroup.TimeInOutType_Id = tmpEmpGrp.TimeInOutType_Id;
                updatedEmpGrps.Add(appEmpGroup);
                resultEmpGrps.Add(appEmpGroup);
            }

            var logChangesDataBusinessObject = new LogChangeDataBusinessObject(LoginName, LoginInfo);
            var empGrpBusinessObject = new EmpGrpBusinessObject(LoginName);

            // Inserts run before updates, and each one is followed by its log entry. Nothing is
            // persisted until Save is called.
            using (TransactionScope scope = new TransactionScope(ScopeOption)) 
            {
                foreach (EmpGrp addItem in newEmpGrps)
                {
                    empGrpBusinessObject.SaveEmpGrp(addItem);
                    logChangesDataBusinessObject.AddNewLog(addItem, ChangeTypesForLog.Insert);
                }
                foreach (EmpGrp updateItem in updatedEmpGrps)
                {
                    empGrpBusinessObject.UpdateEmpGrp(updateItem);
                    logChangesDataBusinessObject.AddNewLog(updateItem, ChangeTypesForLog.Update);
                }

                empGrpBusinessObject.Save(null);

                // If any save or log call throws before Complete, disposing the scope rolls back
                // the ambient transaction, so no partial rows or logs remain.
                scope.Complete();
            }

            return resultEmpGrps;
        }

    }
}
