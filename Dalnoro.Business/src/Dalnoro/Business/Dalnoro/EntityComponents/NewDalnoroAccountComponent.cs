/*
 * Handles user accounts: updating a user's stored record, deleting a user, switching the active
 * flag for many users, searching user summaries and finding one user by username or by lowered
 * directory name. Each write first checks the target users through the accessible-user lookups
 * (GetAccessibleUsersByIds, SearchInCurrentUserIds, GetAccessibleUsers) and then calls a
 * repository made by the factories handed to the constructor. The update path merges the input
 * onto the loaded record, validates it, runs the persisting hook, and writes the user plus a
 * change log in one transaction scope. ResetCurrentUserId is called only after that scope commits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalnoro.Common;
using Dalnoro.Data.Repositories;
using Dalnoro.Data.Shared;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using Dalnoro.Business.Shared.Components;
using Dalnoro.ServiceShared.Dto.Dalnoro;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using System.Transactions;
using MD.PersianDateTime;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using ServiceShared;
using Newtonsoft.Json;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class NewDalnoroAccountComponent : NewBaseComponent
    {
        /// <summary>
        /// Holds no state of its own; the two repository factories and the call's shared parameters
        /// go to the base class, which exposes them as CurrentDalnoroRepositoryFacroty,
        /// SharedRepoFactory and SharedParameter.
        /// </summary>
        public NewDalnoroAccountComponent(IDalnoroRepositoryFactory dalnoroRepositoryFactory, ISharedRepositoryFactory sharedRepositoryFactory, SharedParameters currentCallSharedParameter)
            : base(dalnoroRepositoryFactory, sharedRepositoryFactory, currentCallSharedParameter)
        {
        }

        /// <summary>
        /// ذخیره ی تغییرات درمورد مجوز های کارایار
        /// </summary>
        public NewDalnoroUser UpdateUserWorkFlowRelatedInformation(NewDalnoroUser entity)
        {
            // A null input is rejected before any lookup, with a BusinessError status.
            if (entity == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.BusinessError);
            }

            var NewDalnoroUserComponent = this;
            var idList = new List<Guid>();
            idList.Add(entity.UserId);
            // The stored user is loaded with all five related collections, so the merge and
            // validation below work on the full current record rather than on the partial input; a
            // user that is missing or not accessible yields null and the BusinessRuleException
            // below.
            var temp = NewDalnoroUserComponent.GetAccessibleUsersByIds(idList, getUserEmployees: true, getUserFunctions: true, getUserGates: true, getUserSections: true, getUserCards: true).FirstOrDefault();

            if (temp == null)
            {
                throw new BusinessRuleException(OperationResultStatus.BusinessError, "NewDalnoroUser", entity.UserId);
            }


            // From here temp, the loaded record with the input's included fields copied on, is the
            // object that is validated, saved, logged and returned.
            this.OverwriteUserIncludedFields(temp, entity);

            // IsUserActive is nullable, so leaving it null keeps the stored flag and end time; any
            // set value, true or false, copies the flag and stamps UserEndDateTime with local
            // DateTime.Now.
            if (entity.IsUserActive != null)
            {
                temp.IsUserActive = entity.IsUserActive;
                temp.UserEndDateTime = DateTime.Now;
            }


            // Validation sees the merged record, while OnUserPersisting receives the caller's
            // original entity, not temp.
            this.ValidateNewUser2(temp);
            this.OnUserPersisting(entity);


            // The user update and its log row share this scope; if either throws, Complete is
            // never reached and disposing the scope rolls both back.
            using (var transactionOption = SharedTransactionScopeFactory.CreateTransactionScopeOptionFromIsolationLevel())
            {

                var dalnoroUserRepository = CurrentDalnoroRepositoryFacroty.CreateNewDalnoroUserRepository();
                var newDalnoroList = new List<NewDalnoroUser>();
                newDalnoroList.Add(temp);
                dalnoroUserRepository.Update(newDalnoroList);

                var logRepository = SharedRepoFactory.CreateLogChangeDataRepository();
                var logEntity = new List<NewDalnoroUser>();
                logEntity.Add(temp);

                // The log holds the merged record as saved, tagged with the current call's shared
                // parameters.
                logRepository.InsertNewLog(logEntity, ChangeTypesForLog.Insert, this.SharedParameter);

                transactionOption.Complete();
            }

            // This runs after the transaction has committed, so a failure here is logged as fatal
            // and rethrown as a GeneralFailure BusinessRuleException while the saved changes stay
            // in place.
            try
            {
                this.ResetCurrentUserId(entity.UserId);
            }
            catch (Exception ex)
            {
                logger.Fatal(LogHelper.GetExceptionI18NErrorMessage() + "New Karauser", ex, entity);
                throw new BusinessRuleException(OperationResultStatus.GeneralFailure, EntityLogHelper.CreateEntityChangeMessageFor(LogHelper.GetI18NLogMessage(), "NewDalnoroUser", LogHelper.GetException(ex), entity.UserId));
            }

            return temp;
        }


        public void DeleteUser(Guid userId)
        {
            var newDalnoroUserComponent = this;
            var idList = new List<Guid>();
            idList.Add(userId);
            // All related collections are off because the result only proves the user exists and
            // is accessible to the caller.
            var temp = newDalnoroUserComponent.GetAccessibleUsersByIds(idList, getUserEmployees: false, getUserFunctions: false, getUserGates: false, getUserSections: false, getUserCards: false).FirstOrDefault();

            // we dont need to retrieve the user, we just need to check that the user is valid (exists) or not
            if (temp == null)
            {
                throw new BusinessRuleException(OperationResultStatus.BusinessError, "NewDalnoroUser", userId);
            }


            // The delete goes through CreateDalnoroUserRepository with the shared parameters, a
            // different factory method from the update path, and runs outside any transaction
            // scope here.
            var dalnoroRepo = this.CurrentDalnoroRepositoryFacroty.CreateDalnoroUserRepository(this.SharedParameter);
            dalnoroRepo.Delete(userId);

        }

        public List<NewDalnoroUserSummary> SearchInCurrentUserSummary(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            // Paging data passes through EnsurePagingData before the repository search, and the
            // repository's list is returned unchanged.
            return this.CurrentDalnoroRepositoryFacroty.CreateNewDalnoroUserRepository().SearchInCurrentUserSummary(this.EnsurePagingData(searchInfo));
        }

        public void ChangeIsActive(List<Guid> userIds, bool isActive)
        {
            // A null or empty id list returns at once, with no lookup and no write.
            if (userIds.IsCollectionNullOrEmpty())
            {
                return;
            }

            var newDalnoroUserComponent = this;
            PagingData<NewUserFilter, NewUserSortEnumeration> newDalnoroPagingInfo = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            NewUserFilter dalnoroUserFilter = new NewUserFilter();
            dalnoroUserFilter.UserIds_In = userIds;
            newDalnoroPagingInfo.Filter = dalnoroUserFilter;


            // The filter restricts the search to the requested ids; the validity check then
            // compares the requested ids with the users found and throws the given status when
            // they do not match.
            var allUsers = newDalnoroUserComponent.SearchInCurrentUserIds(newDalnoroPagingInfo);

            //check if ids are valid or not
            SharedBusinessMethod.CheckValidityOfCurrentListWithValidList(userIds, allUsers, OperationResultStatus.GateNotFoundError);

            var activeList =
                new List<NewUserIsActive>();

            // One NewUserIsActive entry is built per id in the order passed, each carrying the
            // same isActive value, so the repository updates the whole list in one call.
            foreach (Guid id in userIds)
            {
                NewUserIsActive temp2 = new NewUserIsActive();
                temp2.UserId = id;
                temp2.IsUserActive = isActive;
                activeList.Add(temp2);
            }


            var dalnoroUserRepo = this.CurrentDalnoroRepositoryFacroty.CreateNewDalnoroUserRepository(this.SharedParameter);
            var done = dalnoroUserRepo.UpdateIsUserActive(activeList);



        }


        public NewDalnoroUser GetUserWithUsername(string username, bool getUserGates = false, bool getUserCards = false, bool getUserSections = false, bool getUserEmployees = false, bool getUserFunctions = false)
        {

            // A null, empty or whitespace username fails with GeneralFailure before any search.
            if (username.IsStringNullOrWhiteSpace())
            {
                throw new InputParameterValidationException(OperationResultStatus.GeneralFailure);
            }

            UserSearchParams userSearchParams = new UserSearchParams();
            PagingData<NewUserFilter, NewUserSortEnumeration> pagingInfo = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            NewUserFilter newUserFilter = new NewUserFilter();
            newUserFilter.UserName = username;
            pagingInfo.Filter = newUserFilter;
            userSearchParams.PagingInfo = pagingInfo;
            userSearchParams.IncludeUserCards = getUserCards;
            userSearchParams.IncludeUserEmployees = getUserEmployees;
            userSearchParams.IncludeUserFunctions = getUserFunctions;
            userSearchParams.IncludeUserGates = getUserGates;
            userSearchParams.IncludeUserSections = getUserSections;

            // The UserName filter goes through the accessible-user search and the first match is
            // taken; the five include flags decide which related collections are loaded with it.
            var user = this.GetAccessibleUsers(userSearchParams).FirstOrDefault();

            if (user == null)
            {
                // A missing or inaccessible username throws GlobalUsernameIsNotValid.
                throw new InputParameterValidationException(OperationResultStatus.GlobalUsernameIsNotValid);
            }


            // A user whose ApplicationId is Dalnoro passes for any calling application; any other
            // user passes only when its ApplicationId equals the current application.
            if ((int)user.ApplicationId != (int)ApplicationEnum.Dalnoro)
            {

                if ((int)user.ApplicationId != (int)this.CurrentApplication)
                {

                    //means that the requested user is not valid in current application
                    throw new InputParameterValidationException(OperationResultStatus.UnAuthorizedUsageOfCurrentApplication);
                }

            }


            return user;


        }


        /// <summary>
        /// Same lookup as GetUserWithUsername, but by the lowered directory name, and a missing
        /// user throws NewDalnoroUserIsNotValid instead of GlobalUsernameIsNotValid.
        /// </summary>
        public NewDalnoroUser GetUserWithUsernameForActiveDirectory(string username, bool getUserGates = false, bool getUserCards = false, bool getUserSections = false, bool getUserEmployees = false, bool getUserFunctions = false)
        {

            // Blank input fails with GeneralFailure, as in GetUserWithUsername.
            if (username.IsStringNullOrWhiteSpace())
            {
                throw new InputParameterValidationException(OperationResultStatus.GeneralFailure);
            }

            // The name is lowered before it is put in the LoweredUserNameForActiveDirectory
            // filter, so "JDoe" and "jdoe" both search for "jdoe".
            username = username.ToLowerString();
            UserSearchParams userSearchParams = new UserSearchParams();
            PagingData<NewUserFilter, NewUserSortEnumeration> pagingInfo = new PagingData<NewUserFilter, NewUserSortEnumeration>();
            NewUserFilter newUserFilter = new NewUserFilter();
            newUserFilter.LoweredUserNameForActiveDirectory = username;
            pagingInfo.Filter = newUserFilter;
            userSearchParams.PagingInfo = pagingInfo;
            userSearchParams.IncludeUserCards = getUserCards;
            userSearchParams.IncludeUserEmployees = getUserEmployees;
            userSearchParams.IncludeUserFunctions = getUserFunctions;
            userSearchParams.IncludeUserGates = getUserGates;
            userSearchParams.IncludeUserSections = getUserSections;

            var user = this.GetAccessibleUsers(userSearchParams).FirstOrDefault();

            if (user == null)
            {
                throw new InputParameterValidationException(OperationResultStatus.NewDalnoroUserIsNotValid);
            }


            // The same application rule as in GetUserWithUsername applies: a user of
            // ApplicationEnum.Dalnoro passes for any caller, and any other user must match
            // CurrentApplication.
            if ((int)user.ApplicationId != (int)ApplicationEnum.Dalnoro)
            {

                if ((int)user.ApplicationId != (int)this.CurrentApplication)
                {

                    //means that the requested user is not valid in current application
                    throw new InputParameterValidationException(OperationResultStatus.UnAuthorizedUsageOfCurrentApplication);
                }

            }


            // The returned user carries only the related collections requested through the include
            // flags.
            return user;

        }

    }


}
