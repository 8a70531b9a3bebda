/*
 * Creates, updates, deletes and searches service records through the shared repository, writing a
 * log entry inside the same transaction scope as each change. Add and update first validate the
 * entity's fields and its branch; add then rejects a service number that already exists, while
 * update and delete load the stored record by number and throw if none is found. Searches for the
 * current user go through SetUserFilter, which may narrow the filter to the user's own branch
 * depending on role and branch type. Every lookup by number builds a filter holding only those
 * numbers and ends in FindServices.
 */
using Dalnoro.Business.Shared.Cache;
using Dalnoro.Common;
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;
using ServiceShared;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Text;

namespace Dalnoro.Business.Shared.Components
{
    public class NewServiceComponent : NewSharedBaseComponent
    {
        public NewServiceComponent(ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter) : base(sharedRepositoryFactory, currentCallSharedParameter) { }

        /// <summary>
        /// Validates, rejects duplicate numbers and stamps date fields before opening the scope.
        /// Complete is called only after both the log insert and the add, so an exception in either
        /// leaves the scope uncompleted. The same instance that was passed in is returned.
        /// </summary>
        public NewService AddService(NewService entity)
        {
            ValidateService(entity);
            CheckExistence_AddService(entity);
            entity.WriteStandardDateTimeToOriginalFieldsWithException(null);

            using (var transaction = WindowsIdentityRoutines.SetWindowsAuthenticationToReadUnCommitedWithTransactionScop())
            {
                SharedRepoCurrent.NewLogRepository().InsertNewLog<NewService>(entity, ChangeTypesForLog.EntityInserted, CurrentUser);
                SharedRepoCurrent.NewServices().Add(entity);

                transaction.Complete();
            }

            return entity;
        }
        /// <summary>
        /// The stored record, not the argument, is what gets logged, updated and returned, so the
        /// new values have to reach it through OverWriteValuesWithExceptionList. BranchCode is in
        /// that call's exception list.
        /// </summary>
        public NewService UpdateService(NewService entity)
        {
            ValidateService(entity);
            ValidateForUpdatePartNewService(entity);
            // GetServicesByNumbers takes a list, so the single number is wrapped in a one-element
            // list.
            var exceptionlessNewService = new List<int>();
            exceptionlessNewService.Add(entity.ServiceNumber);

            var oldFormService = GetServicesByNumbers(exceptionlessNewService).FirstOrDefault();
            if (oldFormService == null)
                throw CreateException(OperationResultStatus.WrongBranchCodeNumber, GetErrorMessage(entity.ServiceNumber));


            entity.WriteStandardDateTimeToOriginalFieldsWithException(null);
            entity.OverWriteValuesWithExceptionList(oldFormService, new List<string>() { "BranchCode" });
            using (var transaction = WindowsIdentityRoutines.SetWindowsAuthenticationToReadUnCommitedWithTransactionScop())
            {
                // The log is written from oldFormService after the overwrite, so it holds the
                // values about to be saved.
                SharedRepoCurrent.NewLogRepository().InsertNewLog<NewService>(oldFormService, ChangeTypesForLog.EntityUpdated, CurrentUser);
                SharedRepoCurrent.NewServices().Update(oldFormService);


                transaction.Complete();
            }


            return oldFormService;
        }

       
        /// <summary>
        /// The record is loaded first so an unknown number throws before any log is written. The
        /// log entry is made from the record as it was before removal.
        /// </summary>
        public void DeleteService(int serviceNumber)
        {
            var exceptionlessBranchCode = new List<int>();
            exceptionlessBranchCode.Add(serviceNumber);
            var oldService = GetServicesByNumbers(exceptionlessBranchCode).FirstOrDefault();
            if (oldService == null)
                throw CreateException(OperationResultStatus.WrongBranchCodeNumber, GetErrorMessage(serviceNumber));
            using (var transaction = WindowsIdentityRoutines.SetWindowsAuthenticationToReadUnCommitedWithTransactionScop())
            {
                SharedRepoCurrent.NewLogRepository().InsertNewLog<NewService>(oldService, ChangeTypesForLog.EntityDeleted, CurrentUser);
                SharedRepoCurrent.NewServices().Remove(serviceNumber);
                transaction.Complete();
            }
        }

        /// <summary>
        /// The caller's searchInfo is changed in place by SetUserFilter before the query runs.
        /// </summary>
        public List<NewService> SearchInCurrentUserService(PagingData<ServiceFilter, ServiceSortEnumeration> searchInfo)
        {
            return FindServices(SetUserFilter(searchInfo));
        }


        /// <summary>
        /// The filter is validated only when searchInfo is given. With null, the count runs under a
        /// new filter that carries only the user restriction.
        /// </summary>
        public int SearchInCurrentUserServiceCount(PagingData<ServiceFilter, ServiceSortEnumeration> searchInfo)
        {
            if (searchInfo != null) ValidateFilterForSearchInCurrentUserDeliveryInfo(searchInfo, null);
            return SharedRepoCurrent.NewServices().GetServiceCount(SetUserFilter(searchInfo));
        }

        /// <summary>
        /// A null or empty list returns an empty result without reaching the repository.
        /// </summary>
        internal List<NewService> GetServicesByNumbers(List<int> serviceNumberList)
        {
            if (!serviceNumberList.IsCollectionNullOrEmpty())
            {
                var pagingData = new PagingData<ServiceFilter, ServiceSortEnumeration>();
                var filter = new ServiceFilter();
                filter.ServiceNumbers = serviceNumberList;
                pagingData.SetFilter(filter);

                return FindServices(pagingData);
            }
            return new List<NewService>();
        }
   

        /// <summary>
        /// A null or empty list short-circuits to an empty result, as in GetServicesByNumbers.
        /// </summary>
        internal List<NewServiceReachTime> GetServiceReachTimes(List<int> serviceNumberList)
        {
            if (!serviceNumberList.IsCollectionNullOrEmpty())
            {
                return SharedRepoCurrent.NewServices().GetServiceReachTimes(serviceNumberList);
            }
            return new List<NewServiceReachTime>();
        }



        internal List<NewService> FindServicesByNumbers(List<int> serviceNumberList)
        {
            if (!serviceNumberList.IsCollectionNullOrEmpty())
            {
                var pagingData = new PagingData<ServiceFilter, ServiceSortEnumeration>();
                var filter = new ServiceFilter();
                filter.ServiceNumbers = serviceNumberList;
                pagingData.SetFilter(filter);

                return FindServices(pagingData);
            }
            return new List<NewService>();
        }

        /// <summary>
        /// No user filter is applied here, so internal callers such as the duplicate check see
        /// services from every branch.
        /// </summary>
        internal List<NewService> FindServices(PagingData<ServiceFilter, ServiceSortEnumeration> searchInfo)
        {
            return SharedRepoCurrent.NewServices().GetServices(searchInfo);
        }

        /// <summary>
        /// A non-null searchInfo is updated in place and returned as the same object. A null one is
        /// replaced by new paging data whose filter holds only the user restriction.
        /// </summary>
        private PagingData<ServiceFilter, ServiceSortEnumeration> SetUserFilter(PagingData<ServiceFilter, ServiceSortEnumeration> searchInfo)
        {
            if (searchInfo != null)
            {
                searchInfo.SetFilter(SetUserFilter(searchInfo.GetFilter()));
                return searchInfo;
            }
            var pagingData = new PagingData<ServiceFilter, ServiceSortEnumeration>();
            pagingData.SetFilter(SetUserFilter((ServiceFilter)null));
            return pagingData;
        }

        /// <summary>
        /// Filtering applies only when the role behavior reports IsFilterUserAccessable; otherwise
        /// the filter comes back unchanged. A branch owner whose branch is a distribution center
        /// also gets the filter unchanged. Every other filtered user is limited to their own
        /// branch: for example, a user with BranchCode 12 gets a branch list of [12].
        /// </summary>
        private ServiceFilter SetUserFilter(ServiceFilter filter)
        {
            if (filter == null) filter = new ServiceFilter();
            if (CurrentUserRoleBahavior().IsFilterUserAccessable)
            {
                var accountComponent = new NewSharedAccountComponent(SharedRepoCurrent, CurrentUser);
                var branchComponent = new NewBranchComponent(SharedRepoCurrent, CurrentUser);
                var currentUser = accountComponent.GetCurrentUser();
                BranchCache currentBranch = branchComponent.ToBranchCacheList(row => row.BranchCode == currentUser.BranchCode).FirstOrDefault();
                // The user's branch must exist in the branch cache, or the search throws instead
                // of running without a branch limit.
                if (currentBranch == null)
                {
                    throw CreateException(OperationResultStatus.WrongBranchCodeNumber);
                }
                if ((BranchRoles)currentUser.BranchRoleId == BranchRoles.BranchOwner)
                {
                    if (currentBranch.IsDistribiuteCenter())
                        return filter;
                }

                var branchs = new List<int>();
                        branchs.Add(currentUser.BranchCode);
                filter.SetBranchList(branchs);

            }
            return filter;
        }

        /// <summary>
        /// A null service throws at once. The field rules are collected so that one exception
        /// reports every failure together: a blank name with ServiceNumber 0 yields both
        /// ServiceNameIsEmpty and WrongServiceNumber.
        /// </summary>
        private void ValidateService(NewService service)
        {
            if (service == null)
                throw CreateException(OperationResultStatus.InvalidInputData);

            var message = new StringBuilder();
            var errors = new List<OperationResultStatus>();
            if (string.IsNullOrWhiteSpace(service.ServiceName))
                errors.Add(OperationResultStatus.ServiceNameIsEmpty);
            if (service.BranchCode < 1)
                errors.Add(OperationResultStatus.WrongBranchCodeNumber);
            if (service.ServiceNumber < 1)
                errors.Add(OperationResultStatus.WrongServiceNumber);
            if (!service.Description.IsLengthInRange(0, 250))
                errors.Add(OperationResultStatus.InvalidDescriptionLength);

            // The message is built from the service number, even when the failing rule is about
            // the branch code.
            if (errors.IsCollectionNotNullOrEmpty())
            {
                message.Append(GetErrorMessage(service.ServiceNumber));
                throw CreateException(errors.ToArray(), message.ToString());
            }

            // The branch lookup against the cached branches runs only after the field checks pass,
            // so a branch code below 1 never reaches it.
            var branchComponent = new NewBranchComponent(SharedRepoCurrent, CurrentUser);
            if (branchComponent.FindCachedBranches(row => row.BranchCode == service.BranchCode).FirstOrDefault() == null)
                throw CreateException(OperationResultStatus.WrongBranchCodeNumber, GetErrorMessage(service.BranchCode));
        }

        /// <summary>
        /// Because FindServicesByNumbers applies no user filter, a number already used in any
        /// branch counts as a duplicate.
        /// </summary>
        private void CheckExistence_AddService(NewService service)
        {
            var serviceNumbers = new List<int>();
            serviceNumbers.Add(service.ServiceNumber);
            if (FindServicesByNumbers(serviceNumbers).FirstOrDefault() != null)
                throw CreateException(OperationResultStatus.DuplicateServiceNumber, GetErrorMessage(service.ServiceNumber));
        }

        private static void ValidateForUpdatePartNewService(NewService service)
        {
        }
    }
}
