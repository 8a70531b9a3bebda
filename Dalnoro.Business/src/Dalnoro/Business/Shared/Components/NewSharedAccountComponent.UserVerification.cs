/*
 * Finds, counts, verifies, deletes and re-passwords user records through the repository exposed by
 * User. Each lookup builds a new paging object from GetPaging, sets one field on a fresh
 * NewUserFilter and keeps the first result that GetUser returns. The lookup and write methods
 * throw BusinessException, while the two Verify methods return an OperationResultStatus and end
 * with ValidateNewUser. Both writes commit the repository change and an operations-log entry in
 * one TransactionScope. They then make a follow-up account call outside that scope, and any
 * failure there is rethrown as FileAmend_IOError.
 */
using Dalnoro.Data.Shared;
using Dalnoro.ServiceShared.Dto.Shared;
using Dalnoro.SharedConcepts.FilterDefinition;
using Dalnoro.SharedConcepts.GeneralDefinitions;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Dalnoro.Business.Shared.Components
{
    public partial class NewSharedAccountComponent: NewSharedBaseComponent
    {
        #region Services
        /// <summary>
        /// The filter and paging values in searchInfo decide which rows are counted; they are
        /// passed to the repository unchanged.
        /// </summary>
        public int GetUserCount(PagingData<NewUserFilter, NewUserSortEnumeration> searchInfo)
        {
            IUserRepository userRepo = User;
            int resultCount = userRepo.GetCount(searchInfo);
            return resultCount;
        }

        public void DeleteUser(Guid userId)
        {
            List<Guid> userIds = new List<Guid>();
            userIds.Add(userId);
            // The user is loaded before anything is deleted, so the log can record it; an unknown
            // id becomes IsUnable_To_Delete and no write is attempted.
            NewUser oldUser = GetUser(userIds).FirstOrDefault();
            if (oldUser == null)
            {
                throw new BusinessException(OperationResultStatus.IsUnable_To_Delete);
            }
            // The delete and the log insert share one scope, and Complete is reached only if both
            // succeed; otherwise disposing the scope rolls back both.
            using (TransactionScope ts = BusinessBase.NewTransactionScope())
            {
                IUserRepository userRepo = User;
                userRepo.Delete(userId);
                SharedOperationsLogComponent compLog = NewSharedOpLogComponent();
                compLog.InsertNewLog(oldUser, ChangeTypesForLog.Delete, CurrentUserName);
                ts.Complete();
            }
            // HasAccount runs after the transaction has committed, so a failure here does not undo
            // the deletion.
            try
            {
                HasAccount(userId);
            }
            catch (Exception ex)
            {
                // Diagnostic contexts are disposed before rethrowing; the new exception takes an
                // entity name taken from the caught exception plus the user id as arguments, and
                // keeps the original as its inner exception.
                BusinessBase.DiagContext.DisposeAllContext();
                throw new BusinessException(OperationResultStatus.FileAmend_IOError, new string[] { RegexDefinitions.GetEntityNameSubjectFromException(ex, "NewDalnoroUser", typeof(BusinessException).Name, typeof(HistoryRepository).Name), userId.ToString() }, ex);
            }
        }

        public NewUser GetUserWithNationalId(string nationalId)
        {
            // An empty or null id is rejected before any query; when several users match, only the
            // first is returned, and no match throws Could_Not_Locate_Entity.
            if (string.IsNullOrEmpty(nationalId))
            {
                throw new BusinessException(OperationResultStatus.Insufficient_input_Data);
            }
            PagingData<NewUserFilter, NewUserSortEnumeration> userPaging = GetPaging();
            NewUserFilter userFilter = new NewUserFilter();
            userFilter.NationalId = nationalId;
            userPaging.Filter = userFilter;
            NewUser finalUser = GetUser(userPaging).FirstOrDefault();
            if (finalUser == null)
            {
                throw new BusinessException(OperationResultStatus.Could_Not_Locate_Entity);
            }

            return finalUser;
        }

        public NewUser GetUserWithUsername(string username)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new BusinessException(OperationResultStatus.Insufficient_input_Data);
            }
            // The username is lowercased before it goes into the filter, so "Admin" and "admin"
            // search for the same value.
            username = username.ToLower();
            PagingData<NewUserFilter, NewUserSortEnumeration> userPaging = GetPaging();
            NewUserFilter userFilter = new NewUserFilter();
            userFilter.Username = username;
            userPaging.Filter = userFilter;
            NewUser finalUser = GetUser(userPaging).FirstOrDefault();
            if (finalUser == null)
            {
                throw new BusinessException(OperationResultStatus.Could_Not_Locate_Entity);
            }

            return finalUser;
        }

        public NewUser GetUserWithUsernameForActiveDirectory(string username)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new BusinessException(OperationResultStatus.Insufficient_input_Data);
            }
            username = username.ToLower();
            PagingData<NewUserFilter, NewUserSortEnumeration> userPaging = GetPaging();
            NewUserFilter userFilter = new NewUserFilter();
            // Unlike GetUserWithUsername, this lookup filters on UsernameFull rather than
            // Username.
            userFilter.UsernameFull = username;
            userPaging.Filter = userFilter;
            NewUser finalUser = GetUser(userPaging).FirstOrDefault();
            if (finalUser == null)
            {
                throw new BusinessException(OperationResultStatus.Could_Not_Locate_Entity);
            }

            return finalUser;
        }

        /// <summary>
        /// The checks run in a fixed order and each returns its status at once: empty input,
        /// unknown username, password mismatch, then ValidateNewUser. The username is not
        /// lowercased here, and the password is compared with the stored Password by plain string
        /// equality.
        /// </summary>
        public OperationResultStatus VerifyUserInUsernamePasswordMode(string username, string password)
        {
            if (string.IsNullOrEmpty(username))
            {
                return OperationResultStatus.Insufficient_input_Data;
            }
            if (string.IsNullOrEmpty(password))
            {
                return OperationResultStatus.Insufficient_input_Data;
            }
            PagingData<NewUserFilter, NewUserSortEnumeration> userPaging = GetPaging();
            NewUserFilter userFilter = new NewUserFilter();
            userFilter.Username = username;
            userPaging.Filter = userFilter;
            NewUser finalUser = GetUser(userPaging).FirstOrDefault();
            if (finalUser == null)
            {
                return OperationResultStatus.Wrong_Username;
            }

            if (finalUser.Password != password)
            {
                return OperationResultStatus.Wrong_Password;
            }

            return ValidateNewUser(finalUser);
        }

        /// <summary>
        /// No password is checked in this mode; after the user is found, its SharedParamItemId must
        /// match an active branch config before ValidateNewUser is reached.
        /// </summary>
        public OperationResultStatus VerifyUserInActiveDirectoryMode(string usernameFull)
        {
            if (string.IsNullOrEmpty(usernameFull))
            {
                return OperationResultStatus.Insufficient_input_Data;
            }
            usernameFull = usernameFull.ToLower();
            PagingData<NewUserFilter, NewUserSortEnumeration> userPaging = GetPaging();
            NewUserFilter userFilter = new NewUserFilter();
            userFilter.UsernameFull = usernameFull;
            userPaging.Filter = userFilter;
            NewUser finalUser = GetUser(userPaging).FirstOrDefault();
            if (finalUser == null)
            {
                return OperationResultStatus.Wrong_Username;
            }

            NewSharedParamFileComponent paramFileOps = new NewSharedParamFileComponent(CurrentUserName);
            List<int> sharedParamIds = new List<int>();
            sharedParamIds.Add(finalUser.SharedParamItemId);

            NewSharedBranchConfig sharedBranch = paramFileOps.SearchBranchConfigs(sharedParamIds).FirstOrDefault();
            // A user whose param item has no branch config gets Pattern_Mismatch, and an inactive
            // branch gets NotAllowed_To_LogIn.
            if (sharedBranch == null)
            {
                return OperationResultStatus.Pattern_Mismatch;
            }
            if (sharedBranch.IsActive == false)
            {
                return OperationResultStatus.NotAllowed_To_LogIn;
            }

            return ValidateNewUser(finalUser);
        }

        public void ChangePassword(string username,string newPassword)
        {
            if (string.IsNullOrEmpty(username))
            {
                throw new BusinessException(OperationResultStatus.Insufficient_input_Data);
            }
            if (string.IsNullOrEmpty(newPassword))
            {
                // An empty new password is reported as Pattern_Mismatch, not as
                // Insufficient_input_Data.
                throw new BusinessException(OperationResultStatus.Pattern_Mismatch);
            }
            PagingData<NewUserFilter, NewUserSortEnumeration> userPaging = GetPaging();
            NewUserFilter userFilter = new NewUserFilter();
            userFilter.Username = username;
            userPaging.Filter = userFilter;
            NewUser finalUser = GetUser(userPaging).FirstOrDefault();
            if (finalUser == null)
            {
                throw new BusinessException(OperationResultStatus.Wrong_Username);
            }
            // The stored password is run through EncryptPlainText and compared with newPassword;
            // if they are equal, Pattern_Mismatch is thrown before the user object or the store is
            // changed.
            string encryptedPw = RegexDefinitions.EncryptPlainText(finalUser.Password);
            if (encryptedPw == newPassword)
            {
                throw new BusinessException(OperationResultStatus.Pattern_Mismatch);
            }
            // The loaded user is changed in memory before the transaction starts; the change time
            // is local time from DateTime.Now.
            finalUser.Password = newPassword;
            finalUser.ChangePasswordDateTime = DateTime.Now;
            using (TransactionScope ts = BusinessBase.NewTransactionScope())
            {
                IUserRepository userRepo = User;
                
                List<NewUser> addUser = new List<NewUser>();
                addUser.Add(finalUser);
                // Update takes a list; the count it returns is stored but never checked.
                int updateUserResult=userRepo.Update(addUser);
                
              SharedOperationsLogComponent compLog = NewSharedOpLogComponent();
                compLog.InsertNewLog(finalUser, ChangeTypesForLog.Change, CurrentUserName);

                ts.Complete();
            }
            // RemoveAccount runs after the commit, so its failure does not roll back the new
            // password; it is wrapped in the same way as in DeleteUser.
            try
            {
                RemoveAccount(finalUser.Id);
            }
            catch (Exception ex)
            {
                BusinessBase.DiagContext.DisposeAllContext();
                throw new BusinessException(OperationResultStatus.FileAmend_IOError, new string[] { RegexDefinitions.GetEntityNameSubjectFromException(ex, "User", typeof(BusinessException).Name, typeof(HistoryRepository).Name), finalUser.Id.ToString() }, ex);
            }
        }
        #endregion
    }
}
