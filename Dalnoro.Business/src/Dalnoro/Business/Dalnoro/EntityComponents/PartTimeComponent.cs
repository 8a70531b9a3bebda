/*
 * Adds, updates, deletes and searches monthly part-time work records (one per employee, year and
 * month), and turns hourly work data into insert or update script text. Add and update first find
 * the employee through a temporary EmployeeComponent, then normalize and validate the record, then
 * write the row and its log entry in one TransactionScope. The current-user queries fail if no
 * user is signed in, then narrow the criteria to employees the user can see.
 * BuildHourlyWorkDataText looks up which employee/year/month keys already exist in one SelectByKey
 * call, then emits an update for each existing key and an insert for each new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Transactions;
using Dalnoro.Business.Dalnoro.Dto;
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using Dalnoro.Data.CustomValidation;
using Dalnoro.Framework.BusinessBase;
using Dalnoro.Framework.BusinessBase.Dalnoro.Dto;
using Dalnoro.ServiceShared.HelperAndUtilities.CalculationSharedDto;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using LinqKit;
using MD.PersianDateTime;
using ServiceShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class PartTimeComponent : BaseComponent
    {
        /// <summary>
        /// Key made of employee number, Persian year and Persian month, joined by '%'; for example
        /// employee 1203 in month 5 of 1402 gives "1203%1402%5". The same format builds both the
        /// lookup string and the dictionary keys, so the two must stay identical.
        /// </summary>
        private const string KeyFormat = "{0}%{1}%{2}";

        /// <summary>
        /// Set on the first Dispose so later calls return early and base.Dispose runs only once.
        /// </summary>
        private bool _isDisposed;

        #region Constructor

        public PartTimeComponent(DalnoroEntities database,
            SharedParameters sharedParameter)
            : base(database, sharedParameter) { }

        #endregion

        #region Properties


        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// The steps run in a fixed order: employee lookup, field normalization, validation,
        /// duplicate check, branch code, then insert. Any failure before the transaction throws and
        /// nothing is written.
        /// </summary>
        public PartTime AddPartTime(PartTime entity)
        {
            #region Check Validity

            #region Null

            if (entity == null)
                throw OperationResultFault.CreateOperationResultFaultException(OperationResultStatus.EmptyInputForInsert);

            #endregion

            // Created here and disposed in the finally block, so it is released even when a check
            // throws.
            var empComponent = new EmployeeComponent(Database, SharedParameter);
            try
            {
                #region Check Emp_No

                var _Employee = empComponent.GetEmployees(row => row.Emp_No == entity.Emp_No, null).FirstOrDefault();
                // No employee with this Emp_No ends the call with an operation-result fault before
                // any field is touched.
                if (_Employee == null)
                    throw OperationResultFault.CreateOperationResultFaultException(OperationResultStatus.NotFoundForDelete);

                #endregion Check Emp_No

                #region Initialize Fields

                SetFieldsBeforeInsert(entity);
                CheckFieldsBeforeInsert(entity);
                // Also rejects employees whose IsPartTime flag is false.
                CheckIfPartTimeAlreadyInserted(entity, _Employee);

                #endregion

                #region Insert Log

                // Replaces any branch code from the caller with the signed-in user's branch, after
                // validation has run.
                entity.BranchCode = GetFinalBranchCode();
                PartTime newEntity;
                // The insert and its log entry take effect together, or neither does if Complete
                // is not reached.
                using (var _scope = new TransactionScope())
                {
                    newEntity = Database.GetPartTimeComponent().Insert(entity);
                    Database.GetLoggerComponent(SharedParameter).InsertNewLog(newEntity, ChangeTypesForLog.Insert);
                    _scope.Complete();
                }

                #endregion

                return newEntity;
            }
            finally
            {
                empComponent.Dispose();
            }

            #endregion Check Validity
        }
        
        /// <summary>
        /// Finds the stored row by Emp_No, Year and Month, not by Id. The Id is used only in the
        /// not-found message.
        /// </summary>
        public PartTime UpdatePartTime(PartTime entity)
        {

            #region Check Validity
            if (entity == null)
                throw OperationResultFault.CreateOperationResultFaultException(OperationResultStatus.EmptyInputForUpdate);

            var empComponent = new EmployeeComponent(Database, SharedParameter);
            try
            {
                #region Check Emp_No

                var _Employee = empComponent.GetEmployees(row => row.Emp_No == entity.Emp_No, null).FirstOrDefault();
                if (_Employee == null)
                    throw OperationResultFault.CreateOperationResultFaultException(
                        OperationResultStatus.NotFoundForDelete);

                // Uses the unfiltered QueryPartTimes, so this lookup ignores the current user's
                // employee scope.
                var existingPartTimeForThisEmp = QueryPartTimes(
                    row => row.Emp_No == entity.Emp_No && row.Year == entity.Year && row.Month == entity.Month).FirstOrDefault();
                if (existingPartTimeForThisEmp == null)
                    throw OperationResultFault.CreateOperationResultFaultException(OperationResultStatus.NotFoundForUpdate,
                        LogHelper.GetSearchedValuesText(entity.Id));

                #endregion Check Emp_No

                #region Set Fields

                // Merges the incoming values with the stored row, leaving its key fields (Emp_No,
                // Year, Month, Id, BranchCode) out of the copy. The stored row is the one that is
                // then validated and saved.
                SetFieldsBeforeUpdate(existingPartTimeForThisEmp, entity);
                CheckFieldsBeforeInsert(existingPartTimeForThisEmp);

                #endregion

                #region Insert Log

                PartTime currentEntity;
                using (TransactionScope Scope = new TransactionScope())
                {
                    currentEntity = Database.GetPartTimeComponent().UpdateApply(existingPartTimeForThisEmp);
                    Database.GetLoggerComponent(SharedParameter).InsertNewLog(currentEntity, ChangeTypesForLog.Update);
                    Scope.Complete();
                }
                #endregion

                return currentEntity;
            }
            finally
            {
                empComponent.Dispose();
            }

            #endregion Check Validity
        }
        
        /// <summary>
        /// The row is found through the current-user query, so an id outside the user's scope is
        /// reported as not found, just like a missing id.
        /// </summary>
        public void DeletePartTime(int id)
        {
            #region Check Validity s(if Necessary)
            
            #endregion Check Validity
        
            #region Check On Database (if Necessary)
        
            PartTime deletedPartTime =
                QueryPartTimesForCurrentUser(row => row.Id == id).FirstOrDefault();
            if (deletedPartTime == null)
                throw OperationResultFault.CreateOperationResultFaultException(OperationResultStatus.NotFoundForDelete, LogHelper.GetSearchedValuesText(id));
            #endregion Check On Database (if Necessary)
        
            // The log is written before the delete, inside the same scope, so the log entry still
            // holds the row's values. Neither change is kept unless Complete is reached.
            using (TransactionScope Scope = new TransactionScope())
            {
                #region Insert Log
                Database.GetLoggerComponent(SharedParameter).InsertNewLog(deletedPartTime, ChangeTypesForLog.Delete);
                #endregion
                Database.GetPartTimeComponent().Delete(deletedPartTime);
                Scope.Complete();
            }
        }

        public List<PartTime> PublicSearchForCurrentUserPartTime(ServicePredicateBuilder<PartTime> predicate)
        {
            return QueryPartTimesForCurrentUserByBuilder(predicate).ToList();
        }

        /// <summary>
        /// Throws through CheckNotNullPredicate before any query runs.
        /// </summary>
        public int PublicSearchForCurrentUserPartTimeCount(ServicePredicateBuilder<PartTime> predicate)
        {
            predicate.CheckNotNullPredicate();
            return QueryPartTimesForCurrentUserByBuilder(predicate).Count();
        }

        /// <summary>
        /// First resolves the employees matching the view predicate to a list of Emp_No values,
        /// then passes that list with the Persian year and month to
        /// GetPartTimeKarkardListForEmployeeList.
        /// </summary>
        public List<PartTimeKarkard> GetCurrentUserPartTimeKarkard(ServicePredicateBuilder<ViewEmployee> predicate, int persianYear, int persianMonth)
        {
            predicate.CheckNotNullPredicate();
            var empComponent = new EmployeeComponent(Database, SharedParameter);
            try
            {
                IQueryable<ViewEmployee> _workingQuery = empComponent.QueryViewEmployees2(predicate);
                List<int> empNoList = _workingQuery.Select(row => row.Emp_No).ToList();
                return GetPartTimeKarkardListForEmployeeList(empNoList, persianYear, persianMonth);
            }
            finally
            {
                if (empComponent != null)
                    empComponent.Dispose();
            }
        }

        /// <summary>
        /// Narrows the employees through the summary predicate and passes their numbers with the
        /// Persian start and end year/month and the grouping type to the data layer's summary
        /// query.
        /// </summary>
        public List<PartTimeKarkardItem> GetPartTimeKarkardSummaryInfo(ServicePredicateBuilder<EmployeeSummaryInformation> predicate, int startYearPersian, int startMonthPersian, int endYearPersian, int endMonthPersian, PartTimeKarkerdGroupingFieldEnumeration groupingType)
        {
            predicate.CheckNotNullPredicate();
            var empComponent = new EmployeeComponent(Database, SharedParameter);
            try
            {
                IQueryable<EmployeeSummaryInformation> _workingQuery = empComponent.QuerySummaries(predicate);
                List<int> empNoList = _workingQuery.Select(row => row.Emp_No).ToList();
                return Database.GetPartTimeComponent().GetPartTimeKarkardSummaryInfo(empNoList, startYearPersian, startMonthPersian, endYearPersian, endMonthPersian, groupingType);
            }
            finally
            {
                if (empComponent != null)
                    empComponent.Dispose();
            }
        }
        #endregion

        #region Internal 

        /// <summary>
        /// Expands the LinqKit expression so invoked sub-expressions become plain expression trees
        /// before they reach the query provider. No user or scope filter is applied.
        /// </summary>
        internal IQueryable<PartTime> QueryPartTimes(Expression<Func<PartTime, bool>> predicate, List<string> include = null)
        {
            return Database.GetPartTimeComponent().GetPartTimeBy(predicate.Expand(), include);
        }

        #region GetPartTimeForCurrentUserBy

        /// <summary>
        /// For current User
        /// </summary>
        internal IQueryable<PartTime> QueryPartTimesForCurrentUser(Expression<Func<PartTime, bool>> predicate, List<string> include = null)
        {
            // Se Securits
            Guid? currentUser = Database.GetCurrentUserId();
            // A missing current user id stops the query with UserNotAuthenticated before any
            // predicate is built.
            if (currentUser == null)
                throw OperationResultFault.CreateOperationResultFaultException(OperationResultStatus.UserNotAuthenticated);

            // Starts from an always-true seed so the caller's predicate and the security
            // expression can be ANDed onto it.
            Expression<Func<PartTime, bool>> actualPredicate = q => true;
            actualPredicate = PredicateBuilder.And(PredicateBuilder.And(actualPredicate, predicate), GetSecurityExpression());

            return QueryPartTimes(actualPredicate.Expand(), include);
        }

        /// <summary>
        /// For current User
        /// </summary>
        internal IQueryable<PartTime> QueryPartTimesForCurrentUserByPredicate(Expression<Func<PartTime, bool>> predicate, List<string> include = null)
        {
            // Se Securits
            Guid? currentUser = Database.GetCurrentUserId();
            if (currentUser == null)
                throw OperationResultFault.CreateOperationResultFaultException(OperationResultStatus.UserNotAuthenticated);

            Expression<Func<PartTime, bool>> actualPredicate = q => true;
            actualPredicate = PredicateBuilder.And(PredicateBuilder.And(actualPredicate, predicate), GetSecurityExpression());

            return ApplyEmployeeScopeFilter(actualPredicate.Expand(), include);
        }

        /// <summary>
        /// Adds an "Emp_No in list" condition built from the cached employees left after
        /// EmployeeCacheSecurity.Apply. It writes the result back into predicate.Criteria, so the
        /// caller's builder is changed in place.
        /// </summary>
        internal IQueryable<PartTime> ApplyEmployeeScopeFilter(ServicePredicateBuilder<PartTime> predicate)
        {
            // The using block disposes the employee component after the query is built, once the
            // cache list has been read into memory.
            using (EmployeeComponent empComponent = new EmployeeComponent(Database, SharedParameter))
            {
                Expression<Func<EmployeeCache, bool>> cachePredicate = q => true;
                cachePredicate = EmployeeCacheSecurity.Apply(cachePredicate);
                List<EmployeeCache> employeeCaches = empComponent.FindCachedEmployees(cachePredicate);
                List<int> empNoList = employeeCaches.Select(row => row.Emp_No).ToList();

                // Wraps the existing criteria in a new Criteria before adding the Emp_No
                // condition.
                Criteria<PartTime> criteria = new Criteria<PartTime>().And(predicate.Criteria);
                predicate.Criteria = criteria.And<int>(row => row.Emp_No, OperatorEnum.In, empNoList);

                return Database.GetPartTimeComponent().GetPartTimeBy(predicate);
            }
        }

        /// <summary>
        /// Requires a signed-in user, then ANDs the caller's criteria with GetSecurityPredicate and
        /// the employee-scope filter. Each call adds these conditions to the same builder again,
        /// because the builder is changed in place.
        /// </summary>
        internal IQueryable<PartTime> QueryPartTimesForCurrentUserByBuilder(ServicePredicateBuilder<PartTime> predicate)
        {
            // Se Securits
            Guid? currentUser = Database.GetCurrentUserId();
            if (currentUser == null)
                throw OperationResultFault.CreateOperationResultFaultException(OperationResultStatus.UserNotAuthenticated);

            predicate.Criteria = new Criteria<PartTime>().And(predicate.Criteria).And(GetSecurityPredicate());

            return ApplyEmployeeScopeFilter(predicate);
        }

        /// <summary>
        /// Compares the employees returned by GetEmployeeCaches with the full ToCacheList. For
        /// example, if 40 of 50 come back, the result is "Emp_No in those 40". If all 50 come back,
        /// it returns an empty Criteria, which adds no restriction.
        /// </summary>
        private Criteria<PartTime> GetSecurityPredicate()
        {
            EmployeeComponent empComponent = new EmployeeComponent(Database, SharedParameter);
            try
            {
                var empCache = empComponent.GetEmployeeCaches(row => true).Select(row => row.Emp_No).ToList();
                if (empCache.Count != empComponent.ToCacheList(row => true).Count)
                {
                    return new Criteria<PartTime>().And<int>(row => row.Emp_No, OperatorEnum.In, empCache);
                }
                return new Criteria<PartTime>();
            }
            finally
            {
                if (empComponent != null)
                    empComponent.Dispose();
            }
        }
        #endregion

        #region HourlyWorkData

        /// <summary>
        /// Produces one script fragment per work-data item, in input order. Two items with the same
        /// employee and Persian month share a key and both become updates or both become inserts.
        /// </summary>
        internal string BuildHourlyWorkDataText(List<CalculationHourlyEmployeeWorkData> workDataList)
        {
            StringBuilder keys = new StringBuilder();
            foreach (CalculationHourlyEmployeeWorkData workData in workDataList)
            {
                // The Gregorian date is converted to the Persian calendar, so the key uses the
                // Persian year and month.
                PersianDateTime workDate = new PersianDateTime(workData.Date);
                keys.Append("," + string.Format(KeyFormat, workData.Emp_No, workDate.Year, workDate.Month));
            }

            Dictionary<string, PartTimeSelectByKeyResult> existingPartTimes = new Dictionary<string, PartTimeSelectByKeyResult>();
            // Skips the database lookup for an empty list. Every item then counts as new, and the
            // result is an empty string.
            if (keys.Length > 0)
            {
                // Removes the leading comma added before the first key, giving "k1,k2,...".
                keys.Remove(0, 1);
                List<PartTimeSelectByKeyResult> selectedPartTimes = Database.GetPartTimeComponent().SelectByKey(keys.ToString());
                foreach (PartTimeSelectByKeyResult selectedPartTime in selectedPartTimes)
                {
                    // If SelectByKey returns two rows with the same employee, year and month,
                    // the later row replaces the earlier one.
                    existingPartTimes[string.Format(KeyFormat, selectedPartTime.Emp_No, selectedPartTime.Year, selectedPartTime.Month)] = selectedPartTime;
                }
                selectedPartTimes.Clear();
            }

            StringBuilder result = new StringBuilder();
            // Read once here and shared by every insert fragment instead of being fetched per
            // item.
            int branchCode = GetFinalBranchCode();
            foreach (CalculationHourlyEmployeeWorkData workData in workDataList)
            {
                PersianDateTime workDate = new PersianDateTime(workData.Date);
                string key = string.Format(KeyFormat, workData.Emp_No, workDate.Year, workDate.Month);
                // A key found by SelectByKey produces update text; any other key produces insert
                // text stamped with the branch code.
                result.Append(existingPartTimes.ContainsKey(key) ? GetUpdateText(workData) : GetInsertText(workData, branchCode));
            }
            return result.ToString();
        }

        #endregion
        #endregion

        #region Helper

        /// <summary>
        /// Reads the branch code from the signed-in user's cached account data. The
        /// AccountComponent is disposed right away.
        /// </summary>
        private int GetFinalBranchCode()
        {
            int branchCode = 0;
            using (AccountComponent accountComponent = new AccountComponent(Database, SharedParameter))
            {
                branchCode = accountComponent.GetUserCache().BranchCode;
            }
            return branchCode;
        }

        /// <summary>
        /// Only the insert path sets BranchCode.
        /// </summary>
        private string GetInsertText(CalculationHourlyEmployeeWorkData workData, int branchCode)
        {
            PartTime partTime = CreatePartTimeFromWorkData(workData);
            partTime.BranchCode = branchCode;
            return partTime.ToInsertScript();
        }

        /// <summary>
        /// Builds the same PartTime as the insert path but leaves BranchCode unset.
        /// </summary>
        private static string GetUpdateText(CalculationHourlyEmployeeWorkData workData)
        {
            PartTime partTime = CreatePartTimeFromWorkData(workData);
            return partTime.ToUpdateScript();
        }

        /// <summary>
        /// Maps one employee's monthly parameters onto a new PartTime. A missing JobCode becomes 0,
        /// and Year and Month come from the Persian form of workData.Date.
        /// </summary>
        private static PartTime CreatePartTimeFromWorkData(CalculationHourlyEmployeeWorkData workData)
        {
            int jobCode = 0;
            if (workData.EmployeeInfo.JobCode.HasValue)
                jobCode = workData.EmployeeInfo.JobCode.Value;

            CalculationHourlyMonthlyWorkParameter monthlyParameter = workData.MonthlyWorkParameter;
            PersianDateTime workDate = new PersianDateTime(workData.Date);

            PartTime partTime = new PartTime();
            partTime.Emp_No = workData.Emp_No;
            partTime.Year = workDate.Year;
            partTime.Month = workDate.Month;
            partTime.JobCode = jobCode;
            partTime.PostCode = workData.EmployeeInfo.PostCode;
            partTime.WorkingHours = monthlyParameter.WorkingHours;
            partTime.OvertimeHours = monthlyParameter.OvertimeHours;
            partTime.NightWorkHours = monthlyParameter.NightWorkHours;
            partTime.HolidayWorkHours = monthlyParameter.HolidayWorkHours;
            partTime.ShiftWorkHours = monthlyParameter.ShiftWorkHours;
            partTime.MissionHours = monthlyParameter.MissionHours;
            partTime.LeaveHours = monthlyParameter.LeaveHours;
            partTime.AbsenceHours = monthlyParameter.AbsenceHours;
            partTime.DelayHours = monthlyParameter.DelayHours;
            partTime.TeachingHours = monthlyParameter.TeachingHours;
            partTime.WorkingDays = monthlyParameter.WorkingDays;
            partTime.FridayWorkHours = monthlyParameter.FridayWorkHours;
            partTime.ExtraWorkHours = monthlyParameter.ExtraWorkHours;
            partTime.Description = workData.Description;
            partTime.HourlyWage = monthlyParameter.HourlyWage;
            return partTime;
        }

        #region CheckFields

        /// <summary>
        /// Collects every failing status before throwing, so one fault can report several problems
        /// as a combined enum.
        /// </summary>
        private static void CheckFieldsBeforeInsert(PartTime entity)
        {
            if (entity == null)
                throw OperationResultFault.CreateOperationResultFaultException(OperationResultStatus.EmptyInputForInsert);

            #region Check Input Data Validity

            List<OperationResultStatus> operationResult = new List<OperationResultStatus>();

            // Compares with the current Persian year. For example, if today is in 1403, a record
            // for 1402 adds InputDataInvalid, and the year itself is not checked further.
            PersianDateTime today = PersianDateTime.Now;
            if (entity.Year < today.Year)
                operationResult.Add(OperationResultStatus.InputDataInvalid);


            StringBuilder errorMessages = new StringBuilder();
            // Each custom validation result adds its status plus a formatted message with its
            // number.
            foreach (CustomValidationResult customValidationResult in entity.CheckValidity())
            {
                operationResult.Add(customValidationResult.EnumResult);
                errorMessages.Append(string.Format(LogHelper.GetValidationErrorFormat(), customValidationResult.EnumResult, customValidationResult.Number));
            }
            // Returns without error only when neither the year check nor CheckValidity reported
            // anything.
            if (operationResult.IsCollectionNullOrEmpty())
                return;

            errorMessages.Append(LogHelper.GetSearchedValuesText(entity.Id));
            throw OperationResultFault.CreateOperationResultFaultException(operationResult.ListConvertToCombinedEnum(), errorMessages.ToString());

            #endregion
        }
        /// <summary>
        /// در دردسترس بودن مزد مازاد کارکرد آن ماه
        /// </summary>
        private void CheckIfPartTimeAlreadyInserted(PartTime entity, Employee employee)
        {
            // The employee must be marked part-time, or the insert is rejected as invalid input.
            if (!employee.IsPartTime)
                throw OperationResultFault.CreateOperationResultFaultException(OperationResultStatus.InputDataInvalid);
            // The duplicate check for the same Emp_No, Year and Month runs only when the shared
            // setting forbids duplicates.
            if (!SharedSettings.IsDuplicatePartTimeAllowed())
            {
                var partTime = QueryPartTimes(row => row.Emp_No == entity.Emp_No && row.Year == entity.Year && row.Month == entity.Month);
                if (partTime.Any())
                    throw OperationResultFault.CreateOperationResultFaultException(OperationResultStatus.AlreadyExists);
            }
        }
        #endregion Check Fields

        #region Set Fields
        
        /// <summary>
        /// The listed property names are excluded from both the date normalization and the value
        /// copy, so the key and branch fields of the stored row are not taken from the caller.
        /// </summary>
        private static void SetFieldsBeforeUpdate(PartTime currentEntity, PartTime entity)
        {
            #region ExceptionList
            List<string> exceptionList = new List<string>();
            exceptionList.Add("Emp_No");
            exceptionList.Add("Year");
            exceptionList.Add("Month");
            exceptionList.Add("Id");
            exceptionList.Add("BranchCode");
            #endregion 

            entity.WriteStandardDateTimeToOriginalFieldsWithException(exceptionList);

            #region Copy From Current To Output Entity

            entity.OverWriteValuesWithExceptionList(currentEntity, exceptionList);
            #endregion
        }
        /// <summary>
        /// Applies the date-field normalization with no excluded fields.
        /// </summary>
        private static void SetFieldsBeforeInsert(PartTime entity)
        {
            entity.WriteStandardDateTimeToOriginalFieldsWithException();
        }
        #endregion 
        #endregion
      
        /// <summary>
        /// The guard flag is set before base.Dispose, so a repeated call returns early even if the
        /// base call throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (_isDisposed)
                return;
            _isDisposed = true;
            base.Dispose(disposing);
        }
        #endregion

    }
}
