/*
 * Checks an employee group-change snapshot before it is written, and looks up branch info for a
 * set of employees. ValidateEmployeeGroup collects every failed check into one status list instead
 * of stopping at the first, then throws a single CustomValidationException carrying all statuses
 * and a combined message. GetEmployeeBranchInfos hands its work to a SharedEmployeeComponent. Each
 * method creates a sub-component and releases it through DisposeSubComponent in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

using MD.PersianDateTime;
using Dalnoro.Common;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Business.Shared.Components;
using Dalnoro.Business.Shared.Dto;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        private void ValidateEmployeeGroup(EmpGrp updatedEmployeeSnapShotObject, bool affectHistory = false, bool useHistoryDate = false)
        {
            if ( updatedEmployeeSnapShotObject == null )
                throw new ArgumentNullException(ExceptionResource.ArgumentNullMessage);

            var operationStatus = new List<OperationResultStatus>();
            // A missing Emp_Last_Edition counts as version 1, so only an explicit value below 1,
            // such as 0, is flagged.
            int empCurrVersion = updatedEmployeeSnapShotObject.Emp_Last_Edition.HasValue ? updatedEmployeeSnapShotObject.Emp_Last_Edition.Value : 1;
            if ( empCurrVersion < 1 )
                operationStatus.Add(OperationResultStatus.EmployeeInvalidEmpCurrVer);

            //validation on Emp_Versions property
            if ( updatedEmployeeSnapShotObject.Emp_Versions < 1 )
                operationStatus.Add(OperationResultStatus.EmployeeInvalidEmpVersions);

            //validation on date
            int changeDate = new PersianDateTime(updatedEmployeeSnapShotObject.Date).ToInt();
            // Both dates are reduced with PersianDateTime.ToInt and compared as integers, so a
            // change dated after the current moment is rejected.
            if ( changeDate > PersianDateTime.Now.ToInt() )
                operationStatus.Add(OperationResultStatus.EmployeeInvalidDate);

            //check either emp_no exists or not
            EmployeeCache oldEmployeeComplexInfo;
            // useHistoryDate only chooses which cache lookup supplies the existing employee; in
            // both cases no match adds EmployeeEmpNoExist.
            if ( useHistoryDate )
                oldEmployeeComplexInfo = this.GetEmployeeCaches(row => row.Emp_No == updatedEmployeeSnapShotObject.Emp_No).FirstOrDefault();
            else
                oldEmployeeComplexInfo = this.FindCachedEmployees(row => row.Emp_No == updatedEmployeeSnapShotObject.Emp_No).FirstOrDefault();
            if ( oldEmployeeComplexInfo == null )
                operationStatus.Add(OperationResultStatus.EmployeeEmpNoExist);

            //check either grp exists or not
            GroupComponent groupComponent = new GroupComponent();
            try
            {
                if ( !groupComponent.GetFilteredGroups(row => row.Grp_No == updatedEmployeeSnapShotObject.NewGrp_No).Any() )
                    operationStatus.Add(OperationResultStatus.EmployeeGrpNoNotExist);

                #region region validations

                StringBuilder validationResultMessage = new StringBuilder();
                // Each attribute-based validator result adds its own status and a formatted
                // title-and-error line, so these failures sit alongside the manual checks above.
                foreach ( CustomValidationResult validationResultObject in
                                                    CustomValidatorChecker.CheckValidity<EmpGrp>(updatedEmployeeSnapShotObject) )
                {
                    operationStatus.Add(validationResultObject.Status);

                    validationResultMessage.AppendFormat(ExceptionResource.ValidationResultMessageTemplate, validationResultObject.ValidationTitleMessage, validationResultObject.ErrorMessage);
                }

                // Nothing is thrown when every check passes; otherwise the message ends with the
                // LastChangeEmployee text for this Emp_No.
                if ( !operationStatus.IsCollectionNullOrEmpty() )
                    throw new CustomValidationException(operationStatus, validationResultMessage.Append(string.Format(ExceptionResource.LastChangeEmployee, updatedEmployeeSnapShotObject.Emp_No)).ToString());

                #endregion
            }
            finally
            {
                // Runs whether validation passed or threw, so the group component is always
                // released.
                this.DisposeSubComponent(groupComponent);
            }
        }
        internal List<EmployeeBranchInfo> GetEmployeeBranchInfos(List<int> EmployeeNos, PersianDateTime PersianDate)
        {
            SharedEmployeeComponent sEmployee = new SharedEmployeeComponent();
            try
            {
                List<int> _EmployeeNos;
                // A null or empty list means all employees: every Emp_No in the cache is used
                // instead.
                if (!EmployeeNos.IsCollectionNullOrEmpty())
                    _EmployeeNos = EmployeeNos;
                else
                    _EmployeeNos = this.ToCacheList(row => true).Select(row => row.Emp_No).ToList();

                return sEmployee.GetEmployeeBranches(_EmployeeNos, PersianDate);
            }
            finally
            {
                // Released even if the branch lookup throws.
                this.DisposeSubComponent(sEmployee);
            }
        }
    }
}
