/*
 * Saves and searches SelfEmployee records. Both write methods load the stored row by Emp_No, copy
 * the incoming values onto it with AddEntityDefaultProperty, stamp LastModifiedDateTime, run
 * CheckAccess and then call SaveChanges. If the save fails, the change tracker is cleared before a
 * wrapped exception is thrown. AddMehmanCard first passes identity fields to an EmployeeComponent
 * built on the same Database and DalnoroEntities. The search methods validate the predicate and
 * check its conditions before handing it to FindEmployees or FindSummaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dalnoro.Business.Dalnoro.EntityComponents;
using Dalnoro.Business.Self.Dto;
using Dalnoro.Business.Shared.Dto;
using Dalnoro.Common.Predicate;
using Dalnoro.Data;
using ServiceShared;

namespace Dalnoro.Business.Self.EntityComponent
{
    public partial class SelfEmployeeComponent : SelfBaseComponent
    {
        private bool disposed;

        public SelfEmployeeComponent(SelfEntities database, DalnoroEntities dalnoroEntities, SharedParameters sharedParameter) : base(database, dalnoroEntities, sharedParameter)
        {
        }

        /// <summary>
        /// Returns the caller's entity, not the tracked row. The row must exist in SelfEmployees
        /// once SaveEmployeeDetails has run, otherwise NotExistEmployeeNumberException is thrown.
        /// </summary>
        public SelfEmployee AddMehmanCard(SelfEmployee entity)
        {
            #region Check Null

            if (entity == null)
                throw ExceptionList.NullPropertyExceptioinInstance;

            #endregion Check Null

            using (var employeeComponent = new EmployeeComponent(Database, DalnoroEntities))
            {
                employeeComponent.SaveEmployeeDetails(
                    entity.Emp_No,
                    entity.LastName,
                    entity.NationalCode,
                    entity.BirthDate,
                    entity.TeamCenter,
                    entity.VisaExpireDate);

                var selectedEmployee = Database.SelfEmployees.FirstOrDefault(row => row.Emp_No == entity.Emp_No);

                if (selectedEmployee == null)
                    throw ExceptionList.NotExistEmployeeNumberException;

                // Passes true here, where EditEmployee passes false for the same call.
                AddEntityDefaultProperty(selectedEmployee, entity, true);
                selectedEmployee.LastModifiedDateTime = DateTime.Now;
                CheckAccess(selectedEmployee);
                try
                {
                    Database.SaveChanges();
                }
                catch (Exception exception)
                {
                    // Clearing the tracker drops every pending change, so a later SaveChanges on
                    // this shared context does not retry the failed update.
                    Database.ChangeTracker.Clear();
                    throw ExceptionList.DbUpdateException("Employee",exception,entity.GetEntityKeyValuess());
                }
            }

            return entity;
        }

        /// <summary>
        /// Unlike AddMehmanCard, nothing is created here. A missing Emp_No fails at once, and the
        /// exception carries the entity's key values.
        /// </summary>
        public SelfEmployee EditEmployee(SelfEmployee entity)
        {
            #region Check Null

            if (entity == null)
                throw ExceptionList.NullPropertyExceptioinInstance;

            #endregion Check Null

            var selectedEmployee = Database.SelfEmployees.FirstOrDefault(row => row.Emp_No == entity.Emp_No);
            if (selectedEmployee == null)
                throw ExceptionList.NotExistEmployeeNumberException.AddKeyValue(entity.GetEntityKeyValuess());
            var employee = selectedEmployee;

            AddEntityDefaultProperty(employee, entity, false);
            employee.LastModifiedDateTime = DateTime.Now;
            var tmpKeyValues = new StringBuilder();
            if (CheckNationalCode(employee))
            {
                tmpKeyValues.Append(employee.Emp_No);
            }
            else
            {
                tmpKeyValues.Append(employee.NationalCode);
            }

            var keyValue = tmpKeyValues.ToString();

            // The access check runs after the new values are copied onto the row, so it sees the
            // edited state.
            CheckAccess(employee);
            try
            {
                Database.SaveChanges();
            }
            catch (Exception exception)
            {
                Database.ChangeTracker.Clear();
                throw ExceptionList.DbUpdateException("Employee",exception, entity.GetEntityKeyValuess());
            }

            // Returns the tracked row from the database, which now holds the copied values.
            return employee;
        }

        public List<SelfEmployeeSummaryInformation> PublicSearchEmployeeSummaryInfo(ServicePredicateBuilder<SelfEmployee>
            predicate)
        {
            // These three steps run in this order in the summary, employee and employee-number
            // searches, so all three apply the same predicate rules.
            UtilityComponent.ValidatePredicate(predicate);

            predicate.CheckSearchConditionNotNull();
            predicate.RemoveEmptyCondition();

            return FindSummaries(predicate).ToList();
        }

        public List<SelfEmployee> PublicSearchEmployee(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);

            predicate.CheckSearchConditionNotNull();
            predicate.RemoveEmptyCondition();

            return FindEmployees(predicate).ToList();
        }

        /// <summary>
        /// Uses ExtentionCheckHasCondition instead of CheckSearchConditionNotNull and
        /// RemoveEmptyCondition, so empty conditions are not stripped before FindEmployees.
        /// </summary>
        public List<SelfEmployee> PublicSearchMehmanCard(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);

            predicate.ExtentionCheckHasCondition();
           
            return FindEmployees(predicate).ToList();
        }

       
        public List<EmployeeImageAndThumbnail> PublicSearchEmployeeImageAndThumbnail(List<int> employeeNumbers)
        {
            // The helper component is disposed once the image list has been returned.
            using (EmployeeComponent employeeComponent = new EmployeeComponent(Database, DalnoroEntities))
                return employeeComponent.SearchEmployeeImageAndThumbnail(employeeNumbers);
        }

        public List<int> GetEmployeeNumber(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            UtilityComponent.ValidatePredicate(predicate);

            predicate.CheckSearchConditionNotNull();
            predicate.RemoveEmptyCondition();

            var query = FindEmployees(predicate);
            // Projects only Emp_No, so whole employee rows are not returned to the caller.
            return query.Select(row => row.Emp_No).ToList();
        }

        public int GetEmployeeCount(ServicePredicateBuilder<SelfEmployee> predicate)
        {
            // Only the count path calls CheckHasCondition, and it does so before
            // ValidatePredicate.
            predicate.CheckHasCondition();
            UtilityComponent.ValidatePredicate(predicate);

            predicate.CheckSearchConditionNotNull();
            predicate.RemoveEmptyCondition();

            // Counts the FindEmployees result directly, without building a list.
            return FindEmployees(predicate).Count();
        }
    }
}
