/*
 * Validates, prepares and merges User entities before they are saved, and exposes a few queries
 * over user activities and logging statistics. A new user is checked by ValidateUser, reset and
 * defaulted by PrepareUserForSave, and audited by one of the Log methods. An edited user is merged
 * onto its stored copy by UpdateUserFromSource, which keeps a fixed set of fields, or by
 * UpdateUserIncludedFields, which copies only a named set. Both save paths start from the names
 * returned by GetCreationInfoPropertyNames or GetIncludedPropertyNames, and then apply standard
 * date-time handling to the fields outside or inside that list.
 */
namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using global::Dalnoro.Common;
    using global::Dalnoro.Common.Predicate;
    using global::Dalnoro.Data;
    using global::Dalnoro.Framework.BusinessBase.Workflow.BusinessObject;
    using global::Dalnoro.SharedConcepts.Dto;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions;
    using global::Dalnoro.SharedConcepts.DalnoroDefinitions.WF;
    using global::Dalnoro.SharedConcepts.DalnoroExtenstionAndUtilities;

    public partial class AccountComponent : BaseComponent
    {
        /// <summary>
        /// A null entity throws at once with a single status. Otherwise an empty ParentUserId and
        /// an empty Username each add one status. If either was added, one fault carries every
        /// collected status together, with a message formatted from ParentUserId.
        /// </summary>
        private static void ValidateUser(User entity)
        {
            if (entity == null)
            {
                throw CreateFaultExceptionForServiceContract(OperationResultStatus.ChangePasswordOperationResult_Failed_AccountIsEmpty);
            }

            List<OperationResultStatus> lstOperations = new List<OperationResultStatus>();

            if (entity.ParentUserId == Guid.Empty)
            {
                lstOperations.Add(OperationResultStatus.NewUserCreationProblem_ExclusiveParentUserGlobalUnitExistsProblem);                
            }

            if (AssistantGeneralFunctions.IsNullOrEmpty(entity.Username))
            {
                lstOperations.Add(OperationResultStatus.NewUserCreationProblem_DuplicateUsernameFoundCreationProblem);
            }

            if (!lstOperations.IsCollectionNullOrEmpty())
            {
                throw CreateFaultExceptionForServiceContract(DalnoroMiscMethods.GetListItemAsInt(lstOperations), string.Format(AdvisoryMessages.NewUserCreationProblem, entity.ParentUserId));                
            }
        }

        /// <summary>
        /// Insert and update audits both call LogChange. Delete calls LogRemoval. All three are
        /// keyed by ParentUserId, not by UserId.
        /// </summary>
        private static void LogUserInsertAudit(User entity)
        {
            UserAuditLogger.Instance.LogChange(entity.ParentUserId);            
        }

        private static void LogUserUpdateAudit(User entity)
        {
            UserAuditLogger.Instance.LogChange(entity.ParentUserId);            
        }

        private static void LogUserDeleteAudit(User entity)
        {
            UserAuditLogger.Instance.LogRemoval(entity.ParentUserId);            
        }

        /// <summary>
        /// Each creation-info property that exists on the entity's runtime type is set to null.
        /// Names with no matching property are skipped.
        /// </summary>
        private static void PrepareUserForSave(User entity)
        {
            string[] lstPropertiesName = GetCreationInfoPropertyNames();

            foreach (var propertyName in lstPropertiesName)
            {
                var propertyInfo = entity.GetType().GetProperty(propertyName);
                if (propertyInfo != null)
                {
                    propertyInfo.SetValue(entity, null);
                }
            }

            // UserAccessGroupId is kept only for Removed users and cleared for every other status.
            if (entity.Status != UserAccountStatus.Removed)
            {
                entity.UserAccessGroupId = null;
            }

            // A fresh Guid is drawn on every call, so preparing the same entity twice gives it a
            // different UserId each time.
            entity.UserId = Guid.NewGuid();
            entity.LastPasswordChangeDate = DateTime.Now;
            entity.PasswordChangeDate = DateTime.Now;
            entity.SecurityLevel = UserSecurityLevel.Staff;
            // The AND keeps only the bits of UserAccessSetting that are also set in the mask from
            // GetOnlyUdaCode.
            entity.UserAccessSetting = entity.UserAccessSetting & GetOnlyUdaCode();
            // The login bit is set first and then masked by the application code, so the order
            // matters. With a login flag of 1, a current value of 4 and an application code of 5,
            // the result is 4|1=5, then 5&5=5. With an application code of 4, the result becomes
            // 5&4=4 and the login bit is dropped again.
            entity.IsAllowLogingForThisUser = entity.IsAllowLogingForThisUser | (int)EnumUserStatus.IsAllowLogingForThisUser;
            entity.IsAllowLogingForThisUser = entity.IsAllowLogingForThisUser & GetApplicationCode();
            entity.Description = AssistantGeneralFunctions.IsNullOrEmpty(entity.Description) ? string.Empty : entity.Description;

            // The creation-info names, which were just nulled, form the exception list for the
            // date-time rewrite.
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<User>(entity, lstPropertiesName.ToList());
        }

        /// <summary>
        /// Builds the list of property names that the overwrite leaves out, so these fields are not
        /// copied across between the two entities.
        /// </summary>
        private static void UpdateUserFromSource(User oldEntity, User entity)
        {
            List<string> lstPropertiesName = new List<string>();
            lstPropertiesName.AddRange(GetCreationInfoPropertyNames());
            lstPropertiesName.Add("ParentUserId");
            lstPropertiesName.Add("Username");
            lstPropertiesName.Add("Password");
            lstPropertiesName.Add("UserId");
            lstPropertiesName.Add("PastDataAccessMounth");
            lstPropertiesName.Add("PasswordChangeDate");
            lstPropertiesName.Add("ApplicationId");
            lstPropertiesName.Add("UserAccessSetting");
            lstPropertiesName.Add("CreationDate");
            // UserAccessGroupId is excluded only for users whose status is not Removed.
            if (entity.Status != UserAccountStatus.Removed)
            {
                lstPropertiesName.Add("UserAccessGroupId");
            }

            // WF_AccessDomain is never added above, so this removal only takes effect if the
            // creation-info names contain it.
            if (lstPropertiesName.Contains("WF_AccessDomain"))
            {
                lstPropertiesName.Remove("WF_AccessDomain");
            }

            // A null description is turned into an empty string only when the stored description
            // is also empty.
            if (AssistantGeneralFunctions.IsNullOrEmpty(oldEntity.Description))
            {
                entity.Description = AssistantGeneralFunctions.IsNullOrEmpty(entity.Description) ? string.Empty : entity.Description;
            }

            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithException<User>(entity, lstPropertiesName);

            DalnoroReflectionHelper.OverWriteValuesWithExceptionList<User, User>(entity, oldEntity, lstPropertiesName);
        }

        /// <summary>
        /// Works the opposite way to UpdateUserFromSource: only the names from
        /// GetIncludedPropertyNames take part in the date-time rewrite and the overwrite.
        /// </summary>
        private static void UpdateUserIncludedFields(User oldEntity, User entity)
        {
            List<string> lstPropertiesName = new List<string>();
            lstPropertiesName.AddRange(GetIncludedPropertyNames());
            DalnoroDateAndTimeMethods.WriteStandardDateTimeToOriginalFieldsWithIncluded<User>(entity, lstPropertiesName);
            DalnoroReflectionHelper.OverWriteValuesWithIncludedList<User, User>(entity, oldEntity, lstPropertiesName);
        }

        /// <summary>
        /// Produces one code for each input whose Action matches a case below. Unmatched values are
        /// skipped without error, so the result can be shorter than the input. Input order is kept,
        /// and an empty input gives an empty list.
        /// </summary>
        private List<int> MapWorkflowActionsToCodes(List<DtoAccess> lstEntity)
        {
            List<int> lst = new List<int>();
            foreach (var entity in lstEntity)
            {
                switch ((ActionEnum)entity.Action)
                {
                    case ActionEnum.Read: lst.Add((int)ActionAndAccessComboboxResult.ReadingLimited); break;
                    case ActionEnum.Edit: lst.Add((int)ActionAndAccessComboboxResult.EditingLimited); break;
                    case ActionEnum.Remove: lst.Add((int)ActionAndAccessComboboxResult.RemovingLimited); break;
                    case ActionEnum.ReadFullDetails: lst.Add((int)ActionAndAccessComboboxResult.ReadFullDetailReading); break;
                    case ActionEnum.New: lst.Add((int)ActionAndAccessComboboxResult.NewLimited); break;

                    case ActionEnum.Add: lst.Add((int)ActionAndAccessComboboxResult.AddLimited); break;
                    case ActionEnum.ReadMinimalDetails: lst.Add((int)ActionAndAccessComboboxResult.ReadMinimalDetails); break;
                    case ActionEnum.AddNewLimited: lst.Add((int)ActionAndAccessComboboxResult.AddNewLimited); break;
                    case ActionEnum.EditNewLimited: lst.Add((int)ActionAndAccessComboboxResult.EditNewLimited); break;
                    case ActionEnum.RemoveNewLimited: lst.Add((int)ActionAndAccessComboboxResult.RemoveNewLimited); break;
                    case ActionEnum.EditCurrentLimited: lst.Add((int)ActionAndAccessComboboxResult.EditCurrentLimited); break;
                    case ActionEnum.RemoveCurrentLimited: lst.Add((int)ActionAndAccessComboboxResult.RemoveCurrentLimited); break;
                    case ActionEnum.Executing: lst.Add((int)ActionAndAccessComboboxResult.Executing); break;
                    case ActionEnum.EditOptions: lst.Add((int)ActionAndAccessComboboxResult.EditOptions); break;

                }
            }

            return lst;
        }

        public DtoUserActivityDetail GetUserActivityDetail(int id)
        {
            var predicate = new ServicePredicateBuilder<UserActivity>();
            predicate.And(new Criteria<UserActivity>().And(a => a.Id, OperatorEnum.Equal, id));
            // Returns the Request and Response of the first activity with this Id, or null when
            // none matches.
            var result = SearchActivitiesIncludingEmployee(predicate).Select(a => new DtoUserActivityDetail() { Request = a.Request, Response = a.Response }).FirstOrDefault();

            return result;

        }

        public int PublicSearchForUserActivityCount(ServicePredicateBuilder<UserActivity> predicate)
        {
            PredicateHelper.SetPredicateDateTimeCheckWhenachieve(predicate);
            // A predicate that has no first expression gets an empty criteria, so the search
            // starts from a non-null expression.
            if (predicate.FirstExpression == null)
            {
                predicate.And(new Criteria<UserActivity>());
            }

            return SearchForCurrentUserActivities(predicate).Count();
        }

        public List<DtoLoggingStatistics> GetLoggingStatistics()
        {
            // The statistics are copied into a list at this point, so the caller holds
            // materialized rows rather than a deferred query.
            return Database.GetLoggingStatistics().ToList();
        }
    }
}
