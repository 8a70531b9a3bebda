/*
 * Saves an edit of one monthly employee record and writes a log entry for it. The method checks
 * that the employee number and the edited record exist, and rejects a changed start date that
 * falls before the end of an earlier cut record. It keeps an untouched snapshot of the stored
 * record and makes a working copy that receives the submitted values. It then loads the branch
 * parameter file and the cached old and new sections, requires both sections to share a branch,
 * copies the working copy back onto the stored record, and logs it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using MD.PersianDateTime;
using System.Data.Entity;
using LinqKit;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using Dalnoro.Business.Shared.Cache;
using Singletons;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class EmployeeComponent : BaseComponent
    {
        public ViewLogEmployee LogEmployeeSave(ViewLogEmployee entity)
        {
            #region Validation

            if (entity == null)
                throw GetException(OperationResultStatus.General_WrongValues);

            // The result is only used as an existence check for the employee number.
            var empFromDb = GetEmployees(row => row.Emp_No == entity.Emp_No, StringListHolder.Items).FirstOrDefault();
            if (empFromDb == null)
                throw GetException(OperationResultStatus.Employee_EmpNoNotExists);

            // This is the record being edited, looked up by Id; its Year and Month fix the period
            // used by every later step.
            var savedEmp = QueryAllEmployees(row => row.Id == entity.Id).FirstOrDefault();
            if (savedEmp == null)
                throw GetException(OperationResultStatus.Employee_UndefinedViewSave);

            int fromYear = savedEmp.Year;
            int fromMonth = savedEmp.Month;

            if (savedEmp.Start_Date != entity.Start_Date)
            {
                int periodKey = GetYearMonthKey(fromYear, fromMonth);
                // Only cut records of the same employee from months before the edited one count;
                // each row's period is Year * 100 + Month, so year 1402 month 4 gives 140204.
                int? lastEndDate = QueryEmployeesByPredicate(row => row.Emp_No == entity.Emp_No && row.IsCut && periodKey > row.Year * 100 + row.Month)
                    .Max(row => row.End_Date);
                // When no such record exists, lastEndDate is null, the lifted comparison is false,
                // and the check passes.
                if (entity.Start_Date < lastEndDate)
                    throw GetException(OperationResultStatus.Employee_RepetetiveSave, entity.Emp_No);
            }

            // This snapshot of the record before the edit supplies the old section number and goes
            // with the working copy to WriteEmployeeWithExceptions and ValidateMonthlyParameters.
            var alreadyView = savedEmp.OverWriteAllValues<ViewLogEmployee, Employee>();
            #endregion

            #region Over Write From View to Table
            // These property names are excluded when the submitted values are copied into the
            // working copy, so identity, contact and branch fields keep their stored values.
            var lstWillNotOverwrite = new List<string>
                        {
                            "Emp_No",
                            "Pers_No",
                            "Name",
                            "Family",
                            "NationalId",
                            "MobileNumber",
                            "Email",
                            "Address",
                            "Tel",
                            "Birth_Date",
                            "Gender",
                            "BranchCode",
                        };
            var saveEmployee = savedEmp.OverWriteAllValues<ViewLogEmployee, Employee>();
            entity.OverWriteValuesWithExceptionList(saveEmployee, lstWillNotOverwrite);
            #endregion

            //به روز رسانی اطلاعات سازمان
            #region ChangeBranch -> Save Branch And Calculate Again
            var empBranches = new List<int> { saveEmployee.Sec_No };
            // Branch data is taken as of the last day of the record's Persian month; First throws
            // if nothing comes back.
            EmployeeBranchInfo empBranch = GetEmployeeBranchInfos(empBranches, new PersianDateTime(fromYear, fromMonth, GetPersianMonthDays(fromYear, fromMonth))).First();

            var paramFileComponent = GetComponent<ParamFileComponent>();
            // The nested finally blocks dispose the section component first and the parameter file
            // component last, even when a check throws.
            try
            {
                var sectionComponent = GetComponent<SectionComponent>();

                try
                {
                    var paramFileEntity = paramFileComponent.SearchByBranchCodesForPersianMonth(new List<int> { empBranch.BranchCode }, fromYear, fromMonth).FirstOrDefault();
                    if (paramFileEntity == null)
                        throw GetException(OperationResultStatus.ParamFile_UndefinedParamFile);

                    var sectionFromBranchChange = sectionComponent.FindCachedSectionsWhere(row => row.Sec_No == saveEmployee.Sec_No).FirstOrDefault();
                    if (sectionFromBranchChange == null)
                        throw GetException(OperationResultStatus.Section_UndefinedSave, entity.Sec_No);

                    var sectionCache = sectionComponent.FindCachedSectionsWhere(row => row.Sec_No == alreadyView.Sec_No).FirstOrDefault();
                    if (sectionCache == null)
                        throw GetException(OperationResultStatus.Section_UndefinedSave, savedEmp.Sec_No);

                    // An edit may move the employee to another section only within the same
                    // branch.
                    if (sectionCache.BranchCode != sectionFromBranchChange.BranchCode)
                        throw GetException(OperationResultStatus.EmployeeFromDiffrentBranch);

                    saveEmployee.Sec_No = sectionFromBranchChange.Sec_No;
                    alreadyView.Sec_No = sectionCache.Sec_No;

                    WriteEmployeeWithExceptions(alreadyView, saveEmployee, paramFileEntity, StringListHolder.Items);
                    ValidateMonthlyParameters(alreadyView, paramFileEntity);
                    // Only after both validations pass are the working copy's values written onto
                    // the stored record, which is then logged and returned.
                    saveEmployee.OverWriteAllValues(savedEmp);

                }
                finally
                {
                    if (sectionComponent != null)
                        sectionComponent.Dispose();
                }
            }
            finally
            {
                if (paramFileComponent != null)
                    paramFileComponent.Dispose();
            }

            #endregion

            #region LogSave
            // The log row is built from the stored record after the edit, not from the submitted
            // view.
            var entityToSaveInLog = savedEmp.OverWriteAllValues<ViewLogEmployee, LogEmployee>();
            entityToSaveInLog.UCMT_Id = GetCurrentUser();
            entityToSaveInLog.Application = (int)GetApplication();
            entityToSaveInLog.Operation_Detail = string.Empty;
            entityToSaveInLog.User_Name = GetUserName(entityToSaveInLog.UCMT_Id);
            // This is local time, not UTC.
            entityToSaveInLog.Modify_Time = DateTime.Now;
            entityToSaveInLog.YearMonth = GetYearMonthKey(entityToSaveInLog.Year, entityToSaveInLog.Month);
            var result = SaveInLog(entityToSaveInLog);
            #endregion

            return savedEmp;
        }
    }
}
