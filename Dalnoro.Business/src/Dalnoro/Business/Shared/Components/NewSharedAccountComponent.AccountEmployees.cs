/*
 * Reconciles two kinds of stored rows for one application against a requested set: per-user
 * function permissions and user-to-module employee links. Each Save method first reads the current
 * rows for the given ids and walks the ids one at a time. It splits the request into insert,
 * update and delete batches, then writes the non-empty batches inside one TransactionScope, with
 * one change-log call per batch. The Update methods look up the current employee through
 * GetCurrentEmployeeId and throw a DalnoroFaultException when there is none; the write paths pass
 * that same id to every log call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using Dalnoro.Common;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;

namespace Dalnoro.Business.Shared.Components
{
    public partial class NewSharedAccountComponent : NewSharedBaseComponent
    {
        /// <summary>
        /// Returns the current employee's function rows for the given application by wrapping the
        /// id in a one-element list and reusing GetUserFunctionsForApplication; with no current
        /// employee it throws instead of returning an empty list.
        /// </summary>
        internal List<NewUserFunction> UpdateAccountFunctions(ApplicationEnum _applicationEnum)
        {
            var employeId = this.GetCurrentEmployeeId();
            if (!employeId.HasValue)
            {
                throw new DalnoroFaultException(OperationResultStatus.SystemException2);
            }

            var sharedEmployesId = new List<Guid>();
            sharedEmployesId.Add(employeId.Value);

            return GetUserFunctionsForApplication(sharedEmployesId, _applicationEnum);
        }


        /// <summary>
        /// Makes the stored function rows of each listed employee match the request for one
        /// application. A FunctionId only in the request is inserted, one in both is updated when
        /// its AllowStatus differs, and one only in storage is deleted. Request entries whose
        /// UserId is not in employeeIds are ignored, and a null request deletes every current row
        /// of the listed employees.
        /// </summary>
        internal void SaveAccountEmployees(List<Guid> employeeIds,
            List<NewUserFunction> newUserFunctions, ApplicationEnum applicationEnum)
        {
            if (newUserFunctions == null)
            {
                newUserFunctions = new List<NewUserFunction>();
            }


            var usersNeedToInsert = new List<NewUserFunction>();
            var usersNeedToUpdate = new List<NewUserFunction>();
            var usersNeedToDelete = new List<NewUserFunction>();

            // Read once for all ids before the loop, so every comparison below is against the
            // state as it was before this call.
            var currentUserFunctions = GetUserFunctionsForApplication(employeeIds, applicationEnum);

            foreach (var emplyeeId in employeeIds)
            {
                var current = emplyeeId;
                var newUserFunctionList = newUserFunctions.Where(x => x.UserId == current).ToList();

                var tempCurrentUserFunctions = currentUserFunctions.Where(x => x.UserId == current).ToList();

                foreach (var newUserFunction in newUserFunctionList)
                {
                    // Matching is by FunctionId alone, so if the request holds the same FunctionId
                    // twice for one user with no stored row, both copies are queued for insert.
                    var correspondingNewUserFunction =
                        tempCurrentUserFunctions.FirstOrDefault(x => x.FunctionId == newUserFunction.FunctionId);

                    if (correspondingNewUserFunction == null)
                    {
                        // A fresh object is built rather than reusing the request entry, so the
                        // stored row takes its ApplicationId from applicationEnum whatever the
                        // request carried.
                        var userFunctionNeedToInserted = new NewUserFunction();
                        userFunctionNeedToInserted.ApplicationId = (int)applicationEnum;
                        userFunctionNeedToInserted.FunctionId = newUserFunction.FunctionId;
                        userFunctionNeedToInserted.UserId = newUserFunction.UserId;
                        userFunctionNeedToInserted.AllowStatus= newUserFunction.AllowStatus;
                        usersNeedToInsert.Add(userFunctionNeedToInserted);
                        continue;
                    }

                    if (
                        (correspondingNewUserFunction.AllowStatus != newUserFunction.AllowStatus) ||
                        (!correspondingNewUserFunction.FunctionId.Equals(newUserFunction.FunctionId)))
                    {
                        // The stored object is changed in place and queued, so UpdateUsers and the
                        // edit log both see the requested AllowStatus on the row's existing Id.
                        correspondingNewUserFunction.AllowStatus = newUserFunction.AllowStatus;
                        usersNeedToUpdate.Add(correspondingNewUserFunction);
                    }
                }

                var correspondingUserFunctionOfNews = newUserFunctions.Where(x => x.UserId == current).ToList();

                foreach (var userFunction in tempCurrentUserFunctions)
                {
                    var userFunction1 = userFunction;
                    // All returns true when none of the user's requested entries share this
                    // FunctionId, including when the user has no requested entries at all, which
                    // queues the stored row for delete.
                    var tmpResult = correspondingUserFunctionOfNews.All(x => x.FunctionId != userFunction1.FunctionId);

                    if (tmpResult)
                    {
                        usersNeedToDelete.Add(userFunction);
                    }
                }
            }

            // TransactionScopeOption.Required joins an ambient transaction if one exists or starts
            // a new one; an exception before Complete leaves the scope uncompleted, and the
            // Dispose in finally then aborts it.
            var dbTransactionScope = new TransactionScope(TransactionScopeOption.Required);

            try
            {
                var sharedUserFunctionRepo = this.Client.UserFunctionRepository;
                var sharedLogChangeRepo = this.Client.LogChangeDataRepository;

                // Empty batches are skipped, so no repository call or log entry is made for them;
                // the writes run in insert, update, delete order.
                if (CollectionHelper.IsCollectionNotNullOrEmpty(usersNeedToInsert))
                {
                    sharedUserFunctionRepo.InsertUsers(usersNeedToInsert);
                    sharedLogChangeRepo.InsertNewLog(usersNeedToInsert,
                        ChangeTypesForLog.AddAllowedFunctionsToMultiUser, GetCurrentEmployeeId());
                }

                if (CollectionHelper.IsCollectionNotNullOrEmpty(usersNeedToUpdate))
                {
                    sharedUserFunctionRepo.UpdateUsers(usersNeedToUpdate);
                    sharedLogChangeRepo.InsertNewLog(usersNeedToUpdate,
                        ChangeTypesForLog.EditAllowedFunctionsToMultiUser, GetCurrentEmployeeId());
                }

                if (CollectionHelper.IsCollectionNotNullOrEmpty(usersNeedToDelete))
                {
                    // Deletes by Id; every row in this batch came from the repository read above,
                    // so its Id is the stored one.
                    sharedUserFunctionRepo.DeleteUsers(usersNeedToDelete.Select(x => x.Id).ToList());
                    sharedLogChangeRepo.InsertNewLog(usersNeedToDelete,
                        ChangeTypesForLog.DeleteAllowedFunctionsToMultiUser, GetCurrentEmployeeId());
                }

                dbTransactionScope.Complete();
            }
            finally
            {
                if (dbTransactionScope != null)
                {
                    dbTransactionScope.Dispose();
                }
            }
        }

        /// <summary>
        /// Delegates straight to the user-employee repository with no application filter; the link
        /// save below uses it to read the current rows.
        /// </summary>
        internal List<NewUserEmployee> GetAccountEmployees(List<Guid> sharedEmployesId)
        {
            return this.Client.UserEmployeeRepository.GetUsersFromDbNotInEmployee(sharedEmployesId);
        }

        internal List<NewUserEmployee> GetAccountEmployeesForApplication(List<Guid> sharedEmployesId,
            ApplicationEnum applicationEnum)
        {
            return this.Client.UserEmployeeRepository.GetUsersFromDbNotInEmployee(sharedEmployesId, applicationEnum);
        }

        /// <summary>
        /// Same pattern as UpdateAccountFunctions for employee links: it requires a current
        /// employee id and returns that employee's links filtered to the given application.
        /// </summary>
        internal List<NewUserEmployee> UpdateAccountEmployees(ApplicationEnum _applicationEnum)
        {
            var employeId = this.GetCurrentEmployeeId();
            if (!employeId.HasValue)
            {
                throw new DalnoroFaultException(OperationResultStatus.SystemException2);
            }

            var sharedEmployesId = new List<Guid>();
            sharedEmployesId.Add(employeId.Value);

            return GetAccountEmployeesForApplication(sharedEmployesId, _applicationEnum);
        }


        /// <summary>
        /// Reconciles employee links keyed by ModuleId, treating ApplicationId as a bit set shared
        /// between applications rather than a single value: requested links gain this application's
        /// bit, and stored links that are not requested lose it.
        /// </summary>
        internal void SaveAccountEmployees(List<Guid> sharedEmployesIds,
            List<NewUserEmployee> newEmployees, ApplicationEnum applicationEnum)
        {
            // A null request is treated as empty, so every stored row carrying this application's
            // bit loses it.
            if (newEmployees == null)
            {
                newEmployees = new List<NewUserEmployee>();
            }

            var employeesNeedToInsert = new List<NewUserEmployee>();
            var employeesNeedToUpdate = new List<NewUserEmployee>();
            var employeesNeedToDelete = new List<NewUserEmployee>();

            // Fetched without an application filter, so rows carrying only other applications'
            // bits are read too; the absent-row loop below leaves them alone because their bit
            // test fails.
            var currentEmployees = GetAccountEmployees(sharedEmployesIds);

            foreach (var sharedEmployeId in sharedEmployesIds)
            {
                var current = sharedEmployeId;
                var newEmployeeList = newEmployees.Where(x => x.ModuleId == current).ToList();
                var tempCurrentEmployees = currentEmployees.Where(x => x.ModuleId == current).ToList();

                foreach (var newEmployee in newEmployeeList)
                {
                    // Request and storage are matched on row Id, so a request entry whose Id does
                    // not match a stored row for this ModuleId is treated as new.
                    var correspondingNewEmployee =
                        tempCurrentEmployees.FirstOrDefault(x => x.Id == newEmployee.Id);

                    if (correspondingNewEmployee == null)
                    {
                        //need to insert user employee
                        var employeeNeedToInserted = new NewUserEmployee();
                        // Only ApplicationId, ModuleId and UserId are copied into the new row;
                        // with an ApplicationEnum value of 2 the row starts as ApplicationId 2.
                        employeeNeedToInserted.ApplicationId = (int) applicationEnum;
                        employeeNeedToInserted.ModuleId = newEmployee.ModuleId;
                        employeeNeedToInserted.UserId = newEmployee.UserId;
                        employeesNeedToInsert.Add(employeeNeedToInserted);
                        continue;
                    }

                    //need to update user employee
                    correspondingNewEmployee.ApplicationId =
                        (int) ((ApplicationEnum) correspondingNewEmployee.ApplicationId | applicationEnum);
                    // The row is queued for update even when the bit was already set: with
                    // ApplicationId 1 and application 2 it becomes 3, and with ApplicationId 3 it
                    // stays 3 but is still written and logged.
                    employeesNeedToUpdate.Add(correspondingNewEmployee);
                }

                var correspondingNewEmployees = newEmployees.Where(x => x.ModuleId == current).ToList();
                var sharedApplication = applicationEnum;

                foreach (var userEmployee in tempCurrentEmployees)
                {
                    var userEmployee1 = userEmployee;
                    var tmpResult = correspondingNewEmployees.All(x => x.Id != userEmployee1.Id);

                    // A current row that is absent from the request loses this application's bit;
                    // it is deleted when no other application's bit remains, otherwise updated.
                    if (tmpResult && (userEmployee.ApplicationId & (int) sharedApplication) != 0)
                    {
                        // For example, with application 4, a row with ApplicationId 6 keeps 2 and
                        // is updated, while a row with ApplicationId 4 is left with 0 and is
                        // deleted.
                        var remainingApplications = userEmployee.ApplicationId & ~(int) sharedApplication;
                        if (remainingApplications != 0)
                        {
                            userEmployee.ApplicationId = remainingApplications;
                            employeesNeedToUpdate.Add(userEmployee);
                            continue;
                        }
                        //need to delete user employee
                        employeesNeedToDelete.Add(userEmployee);
                    }
                }
            }

            // Same scope handling as the function save above; the batches run in insert, update,
            // delete order, and Complete is the last step before Dispose.
            var dbTransactionScope = new TransactionScope(TransactionScopeOption.Required);

            try
            {
                var sharedUserEmployeeRepo = this.Client.UserEmployeeRepository;
                var sharedLogChangeRepo = this.Client.LogChangeDataRepository;

                if (CollectionHelper.IsCollectionNotNullOrEmpty(employeesNeedToInsert))
                {
                    sharedUserEmployeeRepo.InsertUsers(employeesNeedToInsert);
                    sharedLogChangeRepo.InsertNewLog(employeesNeedToInsert,
                        ChangeTypesForLog.AddAllowedUsersToMultiFunctions, GetCurrentEmployeeId());
                }

                if (CollectionHelper.IsCollectionNotNullOrEmpty(employeesNeedToUpdate))
                {
                    sharedUserEmployeeRepo.UpdateUsers(employeesNeedToUpdate);
                    sharedLogChangeRepo.InsertNewLog(employeesNeedToUpdate,
                        ChangeTypesForLog.EditAllowedUsersToMultiFunctions, GetCurrentEmployeeId());
                }

                if (CollectionHelper.IsCollectionNotNullOrEmpty(employeesNeedToDelete))
                {
                    // Every id here belongs to a stored row whose last remaining application bit
                    // was cleared in the loop above.
                    sharedUserEmployeeRepo.DeleteUsers(employeesNeedToDelete.Select(x => x.Id).ToList());
                    sharedLogChangeRepo.InsertNewLog(employeesNeedToDelete,
                        ChangeTypesForLog.DeleteAllowedUsersToMultiFunctions, GetCurrentEmployeeId());
                }


                dbTransactionScope.Complete();
            }
            finally
            {
                if (dbTransactionScope != null)
                {
                    dbTransactionScope.Dispose();
                }
            }
        }
    }
}
