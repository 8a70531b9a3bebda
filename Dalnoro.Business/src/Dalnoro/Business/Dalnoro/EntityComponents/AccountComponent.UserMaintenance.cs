/*
 * Updates and deletes user accounts inside a transaction scope, logging each change, and filters
 * user searches. The update path loads the stored user with its function links and copies in the
 * incoming fields. It validates the result, then compares the incoming function links with the
 * stored ones and sorts them into insert, update and delete lists, which are written with
 * change-log entries in one transaction. Deletion loads the user with five related collections,
 * logs a delete entry for each related row and for the user, saves the log, then deletes the user.
 * Both paths write an audit entry only after the transaction completes.
 */
using Dalnoro.Common;
using Dalnoro.Common.Predicate;
using Dalnoro.Framework.BusinessBase.Dalnoro.BusinessObject;
using Dalnoro.SharedConcepts.DalnoroDefinitions;
using System;
using System.Transactions;
using System.Linq;
using Dalnoro.Data;
using System.Collections.Generic;
using ServiceShared.ServiceLayerShared;

namespace Dalnoro.Business.Dalnoro.EntityComponents
{
    public partial class AccountComponent : BaseComponent
    {
        /// <summary>
        /// Only the Id of the incoming entity locates the stored row; other fields and its
        /// UserFunctions list describe the desired state, and the stored, modified entity is
        /// returned.
        /// </summary>
        public User UpdateUserWorkFlowRelatedInformation(User entity)
        {
            if (entity == null)
                throw new InputParameterValidationException(OperationResultStatus.ObjectIdentificationIsNotGiven);

            var entityBusinessObject = new UserBusinessObject(Database);
            var entityFunctionBusinessObject = new UserFunctionBusinessObject(Database);
            var logBusinessObejct = new LogChangeDataBusinessObject(Database, User);

            Guid userId = entity.Id;
            List<string> includes = new List<string>();
            includes.Add("UserFunctions");
            // UserFunctions is included so the stored function links are loaded for the comparison
            // below.
            User entityToUpdate = FindUserByKey(userId, includes);
            if (entityToUpdate == null)
                throw new DalnoroServiceProblem(OperationResultStatus.EntityToUpdateIsNotFound, EntityTranslator.GetPersianNameOfEntity(typeof(User)), entity.Id);

            User userToUpdate = entityToUpdate;

            UpdateUserIncludedFields(userToUpdate, entity);

            // PersonnelID is copied only when it holds a non-empty value, so a null or empty
            // incoming value leaves the stored one unchanged; the update date is stamped only in
            // that case.
            if (entity.PersonnelID != null && entity.PersonnelID != Guid.Empty)
            {
                userToUpdate.PersonnelID = entity.PersonnelID;
                userToUpdate.PersonnelLastUpdateDate = DateTime.Now;
            }
            // Validation runs before any write, so a failure here throws with nothing persisted.
            ValidateUser(userToUpdate);

            List<UserFunction> foundFunctionsInUserFunctionsToInsert = new List<UserFunction>();
            List<UserFunction> foundFunctionsInUserFunctionsToUpdate = new List<UserFunction>();
            List<UserFunction> foundFunctionsInUserFunctionsToDelete = new List<UserFunction>();

            List<UserFunction> newUserFunctionsListInOrder = new List<UserFunction>();
            // A null or empty incoming list leaves this list empty, which sends every stored link
            // to the removal pass below.
            if (entity.UserFunctions.IsCollectionNotNullOrEmpty())
                newUserFunctionsListInOrder = entity.UserFunctions.ToList();

            foreach (var item in newUserFunctionsListInOrder)
            {
                var functionId = item.FunctionId;

                // Links are matched by FunctionId. Example: stored A(order 1), B(order 2), C and
                // incoming A(order 1), B(order 3), D give D as an insert and B as an update. A
                // becomes an update only if its name is not in the default language. C is handled
                // by the next loop.
                var findUserFunction = userToUpdate.UserFunctions.FirstOrDefault(t => t.FunctionId == functionId);
                if (findUserFunction == null)
                {
                    foundFunctionsInUserFunctionsToInsert.Add(item);
                }
                else if (findUserFunction.Order != item.Order || !findUserFunction.Name.IsNameInLanguage(Values.DefaultLangIsPersian))
                {
                    findUserFunction.Order = item.Order;
                    // The order is taken from the incoming item, but the name is rebuilt from the
                    // stored entity's own name in its detected language.
                    findUserFunction.SetFunctionNameToEntityForAddAndEdit((int)findUserFunction.Name.GetNameLanguage(Values.DefaultLangIsPersian));
                    foundFunctionsInUserFunctionsToUpdate.Add(findUserFunction);
                }
            }

            // Iterates a copy of the stored links; each one with no incoming match is either kept
            // with a reset name or deleted.
            foreach (var item in userToUpdate.UserFunctions.ToList())
            {
                var functionId = item.FunctionId;
                if (!newUserFunctionsListInOrder.Any(t => t.FunctionId == functionId))
                {
                    // A positive language id means the name can be rebuilt, so the link is updated
                    // rather than deleted; zero or less marks it for deletion.
                    var languageId = item.Name.GetNameLanguageId(Values.DefaultLangIsPersian);
                    if (languageId > 0)
                    {
                        item.SetFunctionNameToEntityForAddAndEdit(languageId);
                        foundFunctionsInUserFunctionsToUpdate.Add(item);
                    }
                    else
                    {
                        foundFunctionsInUserFunctionsToDelete.Add(item);
                    }
                }
            }

            using (var tranScope = new TransactionScope(TransactionScopeOption.Required, AccessPolicies.TransactionOptions))
            {
                entityBusinessObject.Update(userToUpdate);
                logBusinessObejct.InsertNewLog<User>(userToUpdate, ChangeTypesForLog.Update);
                // Cache invalidation happens inside the scope, before the function links are
                // written.
                InvalidateCache();

                foreach (var item in foundFunctionsInUserFunctionsToInsert)
                {
                    item.UserId = userToUpdate.Id;
                    // New links take the parent's Id and a name set in the default language before
                    // insertion.
                    item.SetFunctionNameToEntityForAddAndEdit((int)Values.DefaultLangIsPersian);
                    entityFunctionBusinessObject.Insert(item);
                    logBusinessObejct.AddNewLog(item, ChangeTypesForLog.Insert);
                }

                foreach (var item in foundFunctionsInUserFunctionsToUpdate)
                {
                    entityFunctionBusinessObject.Update(item);
                    logBusinessObejct.AddNewLog(item, ChangeTypesForLog.Update);
                }

                foreach (var item in foundFunctionsInUserFunctionsToDelete)
                {
                    entityFunctionBusinessObject.Delete(item);
                    logBusinessObejct.AddNewLog(item, ChangeTypesForLog.Delete);
                }

                // One save call covers the queued function inserts, updates and deletes; Complete
                // is reached only if every prior step succeeded, otherwise disposing the scope
                // rolls back.
                entityFunctionBusinessObject.Save(OperationalType.Update);
                tranScope.Complete();
            }

            // The audit runs after the transaction has completed, so a failure here cannot undo
            // the update; the thrown status reports that the update was done.
            try
            {
                LogUserUpdateAudit(userToUpdate);
            }
            catch (Exception ex)
            {
                ExceptionHandlingManager.HandleException(ex);

                throw new DalnoroServiceProblem(OperationResultStatus.UpdateIsDoneButErrorInCachingInformation, EntityTranslator.GetPersianNameOfEntity(typeof(User)), "User", ExceptionResolveMessages.GetInnermostExceptionMessage(ex), entity.Id);
            }

            return userToUpdate;
        }
        public void DeleteUser(Guid userId)
        {
            List<string> includes = new List<string>();
            includes.Add("UserEmployees");
            includes.Add("UserFunctions");
            includes.Add("UserSections");
            includes.Add("UserGates");
            includes.Add("UserCards");

            // All five related collections are loaded so each can be logged before the user row is
            // deleted.
            var user = FindUserByKey(userId, includes);
            if (user == null)
                throw new DalnoroServiceProblem(OperationResultStatus.EntityToUpdateIsNotFound, EntityTranslator.GetPersianNameOfEntity(typeof(User)), userId);

            var entityBusinessObject = new UserBusinessObject(Database);
            var logBusinessObejct = new LogChangeDataBusinessObject(Database, User);

            using (var tranScope = new TransactionScope(TransactionScopeOption.Required, AccessPolicies.TransactionOptions))
            {
                foreach (var item in user.UserFunctions)
                {
                    logBusinessObejct.AddNewLog(item, ChangeTypesForLog.Delete);
                }
                foreach (var item in user.UserSections)
                {
                    logBusinessObejct.AddNewLog(item, ChangeTypesForLog.Delete);
                }
                foreach (var item in user.UserEmployees)
                {
                    logBusinessObejct.AddNewLog(item, ChangeTypesForLog.Delete);
                }
                foreach (var item in user.UserGates)
                {
                    logBusinessObejct.AddNewLog(item, ChangeTypesForLog.Delete);
                }
                foreach (var item in user.UserCards)
                {
                    logBusinessObejct.AddNewLog(item, ChangeTypesForLog.Delete);
                }

                logBusinessObejct.AddNewLog(user, ChangeTypesForLog.Delete);

                // The log entries are saved before the user is deleted, within the same scope, so
                // both commit or neither does.
                logBusinessObejct.Save(OperationalType.Insert);

                entityBusinessObject.Delete(user);
                entityBusinessObject.Save(OperationalType.Update);

                tranScope.Complete();
            }

            try
            {
                LogUserDeleteAudit(user);
            }
            catch (Exception ex)
            {
                ExceptionHandlingManager.HandleException(ex);

                // As in the update path, the deletion is already committed when this error is
                // thrown.
                throw new DalnoroServiceProblem(OperationResultStatus.UpdateIsDoneButErrorInCachingInformation, EntityTranslator.GetPersianNameOfEntity(typeof(User)), "User", ExceptionResolveMessages.GetInnermostExceptionMessage(ex), userId);
            }
        }

        /// <summary>
        /// جستجوی کاربران برای کاربر جاری
        /// </summary>
        public List<User> PublicSearchForCurrentUserUsers(ServicePredicateBuilder<User> predicate)
        {
            // The predicate is narrowed in place before the query is built from it, so the
            // caller's builder object is modified.
            ApplyUserPredicate(predicate);

            return BuildUserQuery(predicate).ToList();
        }

    }
}
