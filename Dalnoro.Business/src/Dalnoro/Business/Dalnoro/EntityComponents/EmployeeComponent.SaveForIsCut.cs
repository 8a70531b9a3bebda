/*
 * Closes an employee's service. The method first validates the branch, the role (for Workflow
 * only), the employee and the cut date, and marks the loaded employee as cut and inactive. It then
 * finds the branch period that holds the cut date and builds one SQL script from the information
 * helpers. The script runs inside a transaction, and the cached employee entry is updated
 * afterwards.
 */
#region Using

using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.WorkflowDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Transactions;
using ServiceShared.ServiceLayerShared;

#endregion

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        public bool SaveForIsCut(Dto.EmployeeIsCut entity)
        {
            // A null entity returns false instead of throwing, unlike every other failure below.
            if (entity == null) return false;

            #region Retrive Employee

            Nullable<int> branchId = entity.BranchId;
            if (!branchId.HasValue)
                throw new InputParameterValidationException(OperationResultStatus.FailedSaveEmptyBranch);

            // The role check runs only when the current application carries the Workflow flag.
            if (EnumHelper.HasAllFlags(CurrentOperationAppName, ApplicationEnum.Workflow))
            {
                Nullable<RoleEnumeration> currentRole =
            Database.CurrentPrincipalComponent.CurrentRoleType(entity.Emp_No);
                if (!currentRole.HasValue)
                    throw new InputParameterValidationException(OperationResultStatus.FailedSaveForNoBranchRoleDefined);
            }

            var employee =
            GetEmployees(row => row.Emp_No == entity.Emp_No, new List<string>()).FirstOrDefault();

            if (employee == null) throw new InputParameterValidationException(OperationResultStatus.FailedSave, string.Format(Messages.EmployeeNumberIsNotValid, entity.Emp_No));

            // An employee who is already cut is rejected with the same message as an unknown
            // number.
            if (employee.IsCut) throw new InputParameterValidationException(OperationResultStatus.FailedSave, string.Format(Messages.EmployeeNumberIsNotValid, entity.Emp_No));

            // These fields change on the loaded object before the date checks, so a later throw
            // leaves it already altered.
            employee.BranchId = entity.BranchId;
            employee.IsCut = true;
            employee.IsActive = false;
            employee.CutDate = PersianDateHelper.ToInt(entity.CutDate);

            if (!IsValidDate(employee.CutDate.GetValueOrDefault()))
            {
            throw new InputParameterValidationException(OperationResultStatus.FailedSave, string.Format(Messages.EmployeeNumberIsNotValid, entity.Emp_No));
            }

            // A missing cut date becomes 0 through GetValueOrDefault, so it fails here.
            if (employee.CutDate.GetValueOrDefault() < 1)
            {
            throw new InputParameterValidationException(OperationResultStatus.FailedSave, string.Format(Messages.EmployeeNumberIsNotValid, entity.Emp_No));
            }

            int startDate = employee.StartDate;
            // A cut date equal to the start date passes, and only a strictly earlier cut date is
            // rejected.
            if (startDate > employee.CutDate.GetValueOrDefault())
            {
            throw new InputParameterValidationException(OperationResultStatus.FailedSave, string.Format(Messages.EmployeeNumberIsNotValid, entity.Emp_No));
            }

            #endregion

            #region Retrive Branch Period

            var intervalList = new List<int>();
            intervalList.Add(employee.Emp_No);

            var periodInfo =
            GetEmployeeBranchAndCalcDates(intervalList, employee.CutPersianDate.Value).FirstOrDefault();

            // If no branch period covers the cut date, the save fails with no detail message.
            if (periodInfo == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.FailedSave);
            }

            var year = periodInfo.Year;
            var month = periodInfo.Month;

            #endregion

            #region Retrive Employee summary information

            // FirstOrDefault on an int projection yields 0 when no log row exists for that year
            // and month, which decides the branch below.
            var logEmployeeId = QueryAllEmployees((ViewLogEmployee row)
                    => row.Emp_No == employee.Emp_No &&
                        row.Year == year && row.Month == month)
            .Select(row => row.Id).FirstOrDefault();

            StringBuilder sb = new StringBuilder();
            sb.AppendLine(GetDataEmployeeInformation(employee));

            if (logEmployeeId > 0)
            {
                var LogEmployee = new LogEmployee();

                LogEmployee.CutDate = employee.CutDate;
                LogEmployee.FirstName = employee.FirstName;
                LogEmployee.LastName = employee.LastName;
                LogEmployee.Id = logEmployeeId;

                sb.AppendLine(GetDataLogEmployeeInformationMessage(LogEmployee));
            }
            else
            {
                sb.Append(GetDataEmployeeSummaryInformation(new EmployeeSummaryInformationComponent(Database, SharedParameter), employee.Emp_No, string.Empty, year, month));
            }

            sb.AppendLine(InformationMessage(employee.Emp_No, year, month));

            #endregion

            #region Filling Log Table

            // The whole script is sent as one command, and nothing is committed unless Complete
            // runs.
            using (var trs = new TransactionScope(TransactionOption))
            {
                this.Entities.Database.ExecuteSqlCommand(sb.ToString(), new object[0]);
                trs.Complete();
            }

            #endregion

            #region Updating Employee Cache

            // By this point the SQL has already committed, so a failure here does not undo it.
            try
            {
                // First throws when no cache entry matches, and that exception is caught below and
                // rethrown as a FailedSave.
                var info = ToCacheList((EmployeeCache row) => row.Emp_No == employee.Emp_No).First();
                info.CutDate = employee.CutDate;
                info.IsCut = true;
                info.IsActive = false;
            }
            catch (Exception ex)
            {
                Business_Log_Error(DateTime.Now);
                throw new InputParameterValidationException(OperationResultStatus.FailedSave, string.Format(Messages.SaveErrorFormat, "Employee", ex.Message, "Employee number can not deteRmined"));
            }

            #endregion

            return true;
        }
    }
}
